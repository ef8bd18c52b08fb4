using Eldevia.Basics.DataTypes;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace Eldevia.CustomProperties.Engine
{
	public class CustomPropertyManager
	{
		/// <summary>
		/// Gets an enumeration of value type codes for the value types supported by
		/// SimpleCustomProperty, OptionListCustomProperty and CollectionCustomProperty.
		/// </summary>
		public static IEnumerable<ValueTypeCode> SupportedValueTypeCodes
		{
			get
			{
				// Each supported type maps to its code, so nullable and non-nullable pairs yield
				// the same code twice; the result is not distinct. It is re-evaluated on every get
				// because it enumerates the static list lazily.
				return SupportedValueTypes.Select(ty => GetValueTypeCode(ty));
			}
		}

		/// <summary>
		/// Gets an enumeration of the .NET value+reference types supported by
		/// SimpleCustomProperty, OptionListCustomProperty and CollectionCustomProperty.
		/// </summary>
		public static readonly IEnumerable<Type> SupportedValueTypes
			=
			new List<Type>
			{
				typeof(bool),
				typeof(bool?),
				typeof(byte),
				typeof(byte?),
				typeof(sbyte),
				typeof(sbyte?),
				typeof(short),
				typeof(short?),
				typeof(ushort),
				typeof(ushort?),
				typeof(int),
				typeof(int?),
				typeof(uint),
				typeof(uint?),
				typeof(long),
				typeof(long?),
				typeof(ulong),
				typeof(ulong?),
				typeof(decimal),
				typeof(decimal?),
				typeof(float),
				typeof(float?),
				typeof(double),
				typeof(double?),
				typeof(DateTime),
				typeof(DateTime?),
				typeof(DateTimeOffset),
				typeof(DateTimeOffset?),
				typeof(TimeSpan),
				typeof(TimeSpan?),
				typeof(char),
				typeof(char?),
				typeof(string),
				typeof(Enum),
				typeof(Guid),
				typeof(Guid?),
				typeof(Uri),
				typeof(TriValue),
				typeof(TriValue?),
				typeof(ByteList),
				typeof(FuzzyDateTime),
				typeof(FuzzyDateTime?),
				typeof(FuzzyTimeSpan),
				typeof(FuzzyTimeSpan?),
				typeof(ICustomPropertyManaged)
			}
		.AsEnumerable();



		/// <summary>
		/// Built once on first read of ActualSupportedValueTypes and never refreshed, so assemblies
		/// loaded afterwards add no enums or owner-managed types to it.
		/// </summary>
		private static List<Type>? m_tysActualSupportedValueTypes;
		/// <summary>
		/// Three states: null means the display mode still has to be worked out, true means
		/// qualified names, false means simple names. Each property add or delete resets it to
		/// null.
		/// </summary>
		private static bool? ms_bqUseQualifiedNamesForDisplay = null;
		/// <summary>
		/// Drops the nullable variants, so for example both int and int? reduce to a single int
		/// entry.
		/// </summary>
		public static IEnumerable<Type> BasicSupportedValueTypes
			=> SupportedValueTypes.Where(ty => Nullable.GetUnderlyingType(ty) == null);
		public static IEnumerable<Type> ActualSupportedValueTypes
		{
			get
			{
				if (m_tysActualSupportedValueTypes == null)
				{
					m_tysActualSupportedValueTypes = new List<Type>();
					// Every loaded assembly is scanned. Platform, library and Eldevia.Basics
					// namespaces are filtered out, as are types without a namespace,
					// compiler-generated "<" namespaces, open generics and interfaces.
					List<Type> tys = AppDomain.CurrentDomain.GetAssemblies().SelectMany(asm => GetLoadableTypes(asm))
						.Where(ty => !ty.IsGenericTypeDefinition)
						.Where(ty => ty.Namespace != null)
						.Where(ty => !ty.Namespace.StartsWith("<"))
						.Where(ty => !ty.FullName.StartsWith("System."))
						.Where(ty => !ty.FullName.StartsWith("Microsoft."))
						.Where(ty => !ty.FullName.StartsWith("MS."))
						.Where(ty => !ty.FullName.StartsWith("Internal."))
						.Where(ty => !ty.FullName.StartsWith("Windows."))
						.Where(ty => !ty.FullName.StartsWith("Accessibility."))
						.Where(ty => !ty.FullName.StartsWith("Newtonsoft."))
						.Where(ty => !ty.FullName.StartsWith("DevExpress."))
						.Where(ty => !ty.FullName.StartsWith("Eldevia.Basics."))
						.Where(ty => !ty.IsInterface)
						.ToList();
					// Only public enums outside Eldevia namespaces stand in for the abstract Enum
					// entry.
					IEnumerable<Type> tysEnums = tys.Where(ty => ty.IsEnum && !ty.FullName.StartsWith("Eldevia.") && ty.IsPublic);
					// Keeps the order of SupportedValueTypes, with the placeholder entries Enum
					// and ICustomPropertyManaged each expanded in place into concrete types sorted
					// by simple name.
					foreach (Type tySupported in BasicSupportedValueTypes)
					{
						if (tySupported == typeof(Enum))
						{
							foreach (Type tyEnum in tysEnums.OrderBy(ty => ty.Name))
								m_tysActualSupportedValueTypes.Add(tyEnum);
						}
						else if (tySupported == typeof(ICustomPropertyManaged))
						{
							// Concrete types that implement ICustomPropertyManaged directly or
							// through inheritance replace the interface entry.
							foreach (Type tyCpm in
								tys
								.Where(ty => ty.GetInterfaces().Contains<Type>(tySupported))
								.OrderBy(ty => ty.Name)
								)
							{
								m_tysActualSupportedValueTypes.Add(tyCpm);
							}
						}
						else
						{
							m_tysActualSupportedValueTypes.Add(tySupported);
						}
					}
				}

				return m_tysActualSupportedValueTypes;
			}
		}
		private static IEnumerable<Type> GetLoadableTypes(Assembly asm)
		{
			try
			{
				return asm.GetTypes();
			}
			catch (ReflectionTypeLoadException ex)
			{
				return ex.Types.OfType<Type>();
			}
		}
		/// <summary>
		/// Throws InvalidOperationException for unsupported types. With bAllowNullables false, any
		/// Nullable&lt;T&gt; is rejected before the general checks, including nullable enums.
		/// </summary>
		internal static void EnsurePropertyTypeIsSupported(Type tyValue, bool bAllowNullables)
		{
			// Ensure that nullables are not used in certain collection properties
			if (!bAllowNullables && Nullable.GetUnderlyingType(tyValue) != null)
				throw new InvalidOperationException("Nullable property type " + GetTypeNameForDisplay(tyValue) + " is not supported.");

			// An exact match on the list, which also covers the abstract Enum and the interface
			// themselves.
			if (SupportedValueTypes.Contains(tyValue))
				return;

			// Test enums generally
			if (typeof(Enum).IsAssignableFrom(tyValue))
				return;

			// Test nullable enums generally
			Type? tyUnderlying = Nullable.GetUnderlyingType(tyValue);
			// The abstract Enum entry cannot match a concrete enum or its nullable form, so both
			// are tested by assignability.
			if (tyUnderlying != null && typeof(Enum).IsAssignableFrom(tyUnderlying))
				return;

			// Test ICustomPropertyManaged implementations generally
			if (typeof(ICustomPropertyManaged).IsAssignableFrom(tyValue))
				return;

			throw new InvalidOperationException("Property type " + GetTypeNameForDisplay(tyValue) + " is not supported.");
		}
		/// <summary>
		/// Names are qualified only when two actual supported types share a simple name; two enums
		/// both named Status would be one example. Otherwise the bare Name is used.
		/// </summary>
		public static string GetTypeNameForDisplay(Type ty)
		{
			// The first call after a reset decides the mode, then recurses once, and the recursion
			// takes one of the branches below.
			if (ms_bqUseQualifiedNamesForDisplay == null)
			{
				IEnumerable<string> strs = ActualSupportedValueTypes.Select(tySelect => GetTypeNameForDisplay_Simple(tySelect));
				// Distinct count lower than total count means at least one simple name occurs
				// twice.
				ms_bqUseQualifiedNamesForDisplay = (strs.Distinct().Count() < strs.Count());
				return GetTypeNameForDisplay(ty);
			}
			else if (ms_bqUseQualifiedNamesForDisplay == true)
				return GetTypeNameForDisplay_Qualified(ty);
			else
				return GetTypeNameForDisplay_Simple(ty);
		}
		/// <summary>
		/// Gets an unqualified type name for display.
		/// </summary>
		private static string GetTypeNameForDisplay_Simple(Type ty)
		{
			return ty.Name;
		}
		/// <summary>
		/// Gets a qualified type name for display.
		/// </summary>
		private static string GetTypeNameForDisplay_Qualified(Type ty)
		{
			// System and Eldevia.Basics types keep short names even in qualified mode, since the
			// filter in ActualSupportedValueTypes leaves them out of the collision test.
			if (ty.Namespace == "System" || ty.Namespace.StartsWith("System."))
				return ty.Name;
			else if (ty.Namespace.StartsWith("Eldevia.Basics."))
				return ty.Name;
			else
				return ty.FullName;
		}



		/// <summary>
		/// Maps owner types to the custom properties that are supported. This dictionary doesn't contain entries
		/// for owner types that have no custom properties.
		/// </summary>
		private readonly Dictionary<Type, KeyedCollection<CustomProperty>> m_dicProperties = new Dictionary<Type, KeyedCollection<CustomProperty>>();
		/// <summary>
		/// Gets the serialiser used to serialise and deserialise custom properties and values.
		/// </summary>
		private readonly Serialiser m_ser;
		/// <summary>
		/// Maps custom property owner-object keys to custom values. If a given owner-object key is present, each
		/// custom property of that owner-object has a corresponding entry in that owner-object's custom values,
		/// even if that custom value is empty.
		/// </summary>
		private readonly Dictionary<string, KeyedCollection<CustomValue>> m_dicValues = new Dictionary<string, KeyedCollection<CustomValue>>();
		/// <summary>
		/// Management information for custom property owner-objects.
		/// </summary>
		private readonly Dictionary<string, ICustomPropertyManaged> m_dicObjects = new Dictionary<string, ICustomPropertyManaged>();



		public CustomPropertyManager()
		{
			m_ser = new Serialiser();
		}
		#region Properties (corresponding to all custom property or value types supported)
		public IEnumerable<ICustomPropertyManaged> Objects
		{
			get { return m_dicObjects.Values; }
		}
		#endregion
		#region Methods
		#region Properties general
		public KeyedCollection<SimpleCustomProperty> GetDeclaredSimpleProperties<TOwner>() where TOwner : ICustomPropertyManaged
			=> GetDeclaredSimpleProperties(typeof(TOwner));
		/// <summary>
		/// ToDictionary throws on duplicate names, but a single owner type's collection cannot hold
		/// two properties with the same name.
		/// </summary>
		public KeyedCollection<SimpleCustomProperty> GetDeclaredSimpleProperties(Type tyOwner)
			=>
			new KeyedCollection<SimpleCustomProperty>(
					GetDeclaredProperties(tyOwner)
					.OfType<SimpleCustomProperty>()
					.ToDictionary(cp => cp.Name, cp=>cp));
		public KeyedCollection<OptionListCustomProperty> GetDeclaredOptionListProperties<TOwner>() where TOwner : ICustomPropertyManaged
			=> GetDeclaredOptionListProperties(typeof(TOwner));
		public KeyedCollection<OptionListCustomProperty> GetDeclaredOptionListProperties(Type tyOwner)
			=>
			new KeyedCollection<OptionListCustomProperty>(
					GetDeclaredProperties(tyOwner)
					.OfType<OptionListCustomProperty>()
					.ToDictionary(cp => cp.Name, cp=>cp));
		public KeyedCollection<CollectionCustomProperty> GetDeclaredCollectionProperties<TOwner>() where TOwner : ICustomPropertyManaged
			=> GetDeclaredCollectionProperties(typeof(TOwner));
		public KeyedCollection<CollectionCustomProperty> GetDeclaredCollectionProperties(Type tyOwner)
			=>
			new KeyedCollection<CollectionCustomProperty>(
					GetDeclaredProperties(tyOwner)
					.OfType<CollectionCustomProperty>()
					.ToDictionary(cp => cp.Name, cp=>cp));
		/// <summary>
		/// Gets a collection of the declared custom properties for a given owner-type or any of its ancestor types.
		/// </summary>
		/// <typeparam name="TOwner">Type of owner-object for the declared custom properties</typeparam>
		public KeyedCollection<CustomProperty> GetDeclaredProperties<TOwner>() where TOwner : ICustomPropertyManaged
			=> GetDeclaredProperties(typeof(TOwner));
		/// <summary>
		/// Gets a collection of the declared custom properties for a given owner-type or any of its ancestor types.
		/// </summary>
		/// <param name="tyOwner">Type of owner-object for the declared custom properties</param>
		public KeyedCollection<CustomProperty> GetDeclaredProperties(Type tyOwner)
		{
			// Declared properties only; ancestors are not included. For an unknown type a new
			// empty collection is returned, and nothing is registered for it.
			if (m_dicProperties.ContainsKey(tyOwner))
				return m_dicProperties[tyOwner];
			else
				return new KeyedCollection<CustomProperty>();
		}
		public KeyedCollection<SimpleCustomProperty> GetSimpleProperties<TOwner>() where TOwner : ICustomPropertyManaged
			=> GetSimpleProperties(typeof(TOwner));
		/// <summary>
		/// Includes inherited properties, because GetProperties walks the base chain.
		/// </summary>
		public KeyedCollection<SimpleCustomProperty> GetSimpleProperties(Type tyOwner)
			=>
			new KeyedCollection<SimpleCustomProperty>(
					GetProperties(tyOwner)
					.OfType<SimpleCustomProperty>()
					.ToDictionary(cp => cp.Name, cp=>cp));
		public KeyedCollection<OptionListCustomProperty> GetOptionListProperties<TOwner>() where TOwner : ICustomPropertyManaged
			=> GetOptionListProperties(typeof(TOwner));
		public KeyedCollection<OptionListCustomProperty> GetOptionListProperties(Type tyOwner)
			=>
			new KeyedCollection<OptionListCustomProperty>(
					GetProperties(tyOwner)
					.OfType<OptionListCustomProperty>()
					.ToDictionary(cp => cp.Name, cp=>cp));
		public KeyedCollection<CollectionCustomProperty> GetCollectionProperties<TOwner>() where TOwner : ICustomPropertyManaged
			=> GetCollectionProperties(typeof(TOwner));
		public KeyedCollection<CollectionCustomProperty> GetCollectionProperties(Type tyOwner)
			=>
			new KeyedCollection<CollectionCustomProperty>(
					GetProperties(tyOwner)
					.OfType<CollectionCustomProperty>()
					.ToDictionary(cp => cp.Name, cp=>cp));
		/// <summary>
		/// Gets a collection of the custom properties defined for a particular owner-object.
		/// </summary>
		public KeyedCollection<CustomProperty> GetProperties<TOwner>() where TOwner : ICustomPropertyManaged
			=> GetProperties(typeof(TOwner));
		/// <summary>
		/// Gets a collection of the custom properties defined for a particular owner-object.
		/// </summary>
		public KeyedCollection<CustomProperty> GetProperties(Type tyOwner)
		{
			// Return properties from the given type and all ancestor types

			KeyedCollection<CustomProperty> pps = new KeyedCollection<CustomProperty>();
			// Walks from the owner type up to object, gathering every ancestor's properties.
			// pps.Add would fail on a name repeated across the hierarchy, and the Add* methods
			// prevent that by checking the whole chain.
			for (Type ty = tyOwner; ty != null; ty = ty.BaseType!)
			{
				if (m_dicProperties.ContainsKey(ty))
				{
					foreach (CustomProperty pp in m_dicProperties[ty])
						pps.Add(pp.Name, pp);
				}
			}

			return pps;
		}
		private bool HasPropertyInHierarchy(Type tyOwner, string strName)
		{
			return GetProperties(tyOwner).Contains(strName)
				|| m_dicProperties.Any(kvp => kvp.Key.IsSubclassOf(tyOwner) && kvp.Value.Contains(strName));
		}
		#endregion
		#region Values general
		public KeyedCollection<SimpleCustomValue> GetSimpleValues<TOwner>(TOwner ob) where TOwner : ICustomPropertyManaged
			=>
			new KeyedCollection<SimpleCustomValue>(
					this.GetValues<TOwner>(ob)
					.OfType<SimpleCustomValue>()
					.ToDictionary(cv => cv.AbstractTypeProperty.Name, cv => cv));
		public KeyedCollection<OptionListCustomValue> GetOptionListValues<TOwner>(TOwner ob) where TOwner : ICustomPropertyManaged
			=>
			new KeyedCollection<OptionListCustomValue>(
					this.GetValues<TOwner>(ob)
					.OfType<OptionListCustomValue>()
					.ToDictionary(cv => cv.AbstractTypeProperty.Name, cv => cv));
		public KeyedCollection<CollectionCustomValue> GetCollectionValues<TOwner>(TOwner ob) where TOwner : ICustomPropertyManaged
			=>
			new KeyedCollection<CollectionCustomValue>(
					this.GetValues<TOwner>(ob)
					.OfType<CollectionCustomValue>()
					.ToDictionary(cv => cv.AbstractTypeProperty.Name, cv=>cv));
		/// <summary>
		/// Returns a list of values set for the given owner-object,
		/// sorted to match the owner-type's custom properties.
		/// </summary>
		public KeyedCollection<CustomValue> GetValues<TOwner>(TOwner ob) where TOwner : ICustomPropertyManaged
		{
			// An object that was never added gets an empty collection that is not stored, so
			// changes to it are lost.
			if (!m_dicValues.ContainsKey(ob.Key))
				return new KeyedCollection<CustomValue>();

			// This returns the live stored collection, so callers that change it change the
			// manager's state.
			return m_dicValues[ob.Key];
		}
		#endregion
		public SimpleCustomProperty AddNewSimpleProperty<TOwner, TValue>(string strName) where TOwner : ICustomPropertyManaged
			=> AddNewSimpleProperty(typeof(TOwner), strName, typeof(TValue));
		public SimpleCustomProperty AddNewSimpleProperty(Type tyOwner, string strName, Type tyValue)
		{
			// Simple properties allow nullable value types, while collection properties do not.
			EnsurePropertyTypeIsSupported(tyValue, true);
			// The owner entry is created before the duplicate check. If that check throws, an
			// empty collection remains; GetDeclaredProperties then returns it instead of a fresh
			// one.
			if (!m_dicProperties.ContainsKey(tyOwner))
				m_dicProperties.Add(tyOwner, new KeyedCollection<CustomProperty>());
			// The duplicate check covers ancestor types too, so a derived type cannot shadow an
			// inherited name.
			if (HasPropertyInHierarchy(tyOwner, strName))
				throw new InvalidOperationException(
						string.Format
						(
							"Type {0} already has a property named '{1}'.",
							GetTypeNameForDisplay(tyOwner), strName
						));
			SimpleCustomProperty cp = new SimpleCustomProperty(tyOwner, strName, tyValue);
			m_dicProperties[tyOwner].Add(strName, cp);
			
			// Every existing object of the owner type or a subtype gets an empty value at once,
			// which keeps the rule that each property has a value entry.
			InitialiseValuesForAll(cp);

			// A new property can change the name collisions, so the display mode is worked out
			// again on next use.
			ms_bqUseQualifiedNamesForDisplay = null;

			return cp;
		}
		public OptionListCustomProperty AddNewOptionListProperty<TOwner>(string strName, IEnumerable<string>? strsOptions = null) where TOwner : ICustomPropertyManaged
			=> AddNewOptionListProperty(typeof(TOwner), strName, strsOptions);
		public OptionListCustomProperty AddNewOptionListProperty(Type tyOwner, string strName, IEnumerable<string>? strsOptions = null)
		{
			if (!m_dicProperties.ContainsKey(tyOwner))
				m_dicProperties.Add(tyOwner, new KeyedCollection<CustomProperty>());
			if (HasPropertyInHierarchy(tyOwner, strName))
				throw new InvalidOperationException(
						string.Format
						(
							"Type {0} already has a property named '{1}'.",
							GetTypeNameForDisplay(tyOwner), strName
						));
			OptionListCustomProperty cp = new OptionListCustomProperty(tyOwner, strName, strsOptions);
			m_dicProperties[tyOwner].Add(strName, cp);

			InitialiseValuesForAll(cp);

			ms_bqUseQualifiedNamesForDisplay = null;

			return cp;
		}
		public CollectionCustomProperty AddNewCollectionProperty<TOwner, TValue>(string strName, string strItemName) where TOwner : ICustomPropertyManaged
			=> AddNewCollectionProperty(typeof(TOwner), strName, strItemName, typeof(TValue));
		public CollectionCustomProperty AddNewCollectionProperty(Type tyOwner, string strName, string strItemName, Type tyValue)
		{
			// Nullable item types are rejected for collection properties.
			EnsurePropertyTypeIsSupported(tyValue, false);
			if (!m_dicProperties.ContainsKey(tyOwner))
				m_dicProperties.Add(tyOwner, new KeyedCollection<CustomProperty>());
			if (HasPropertyInHierarchy(tyOwner, strName))
				throw new InvalidOperationException(
						string.Format
						(
							"Type {0} already has a property named '{1}'.",
							GetTypeNameForDisplay(tyOwner), strName
						));
			CollectionCustomProperty cp = new CollectionCustomProperty(tyOwner, strName, strItemName, tyValue);
			m_dicProperties[tyOwner].Add(strName, cp);

			InitialiseValuesForAll(cp);

			ms_bqUseQualifiedNamesForDisplay = null;

			return cp;
		}
		public void DeleteProperty<TOwner>(string strName) where TOwner : ICustomPropertyManaged
			=> DeleteProperty(typeof(TOwner), strName);
		/// <summary>
		/// Removing values first matters, because after the property is removed from
		/// m_dicProperties its owner type entry may be gone.
		/// </summary>
		public void DeleteProperty(CustomProperty cp)
		{
			// Delete from the values dictionary *before* removing from the properties,
			// otherwise DeleteValue() won't be able to find the inheritance hierarchy
			foreach (KeyValuePair<string, KeyedCollection<CustomValue>> kvp in m_dicValues.ToList())
			{
				// DeleteValue changes the collection being looped over, so the loop works on a
				// snapshot.
				foreach (CustomValue cv in kvp.Value.ToList())	// 'ToList()' ensures enumeration is from a copy of the collection
				{
					if (cv.AbstractTypeProperty == cp)
						DeleteValue(kvp.Key, cp);
				}
			}

			// Assumes cp is still registered under its owner type; otherwise the indexer throws.
			m_dicProperties[cp.OwnerType].Remove(cp.Name);
			// An empty owner entry is removed, which keeps the rule that the dictionary holds only
			// owner types that have properties.
			if (m_dicProperties[cp.OwnerType].Count == 0)
				m_dicProperties.Remove(cp.OwnerType);
			ms_bqUseQualifiedNamesForDisplay = null;
		}
		public void DeleteProperty(Type tyOwner, string strName)
		{
			if (!m_dicProperties.ContainsKey(tyOwner))
				throw new InvalidOperationException("Type " + GetTypeNameForDisplay(tyOwner) + " doesn't have any properties.");
			if (!m_dicProperties[tyOwner].Contains(strName))
				throw new InvalidOperationException(
						string.Format
						(
							"Type {0} doesn't have a custom property named '{1}'.",
							GetTypeNameForDisplay(tyOwner), strName
						));
			CustomProperty cp = m_dicProperties[tyOwner][strName];
			DeleteProperty(cp);
		}
		public void DeleteAllProperties<TOwner>() where TOwner : ICustomPropertyManaged
			=> DeleteAllProperties(typeof(TOwner));
		public void DeleteAllProperties(Type tyOwner)
		{
			// A snapshot is needed, because DeleteProperty removes the dictionary entry and its
			// collection as the loop goes on.
			foreach (CustomProperty cp in GetDeclaredProperties(tyOwner).ToList())
				DeleteProperty(cp);
		}
		public void SortProperties<TOwner>() where TOwner : ICustomPropertyManaged
			=> SortProperties(typeof(TOwner));
		/// <summary>
		/// Sorting every object's value collection, not just this owner's, keeps value order in
		/// line with property order.
		/// </summary>
		public void SortProperties(Type tyOwner)
		{
			if (!m_dicProperties.ContainsKey(tyOwner))
				throw new InvalidOperationException("Type " + GetTypeNameForDisplay(tyOwner) + " doesn't have any properties.");

			// Re-order names collection
			m_dicProperties[tyOwner].Sort();

			// Re-order values arrays if any: won't have any effect if no sorting required
			foreach (KeyedCollection<CustomValue> cvs in m_dicValues.Values)
				cvs.Sort();
		}
		public void MovePropertyUp(CustomProperty cp)
		{
			if (!m_dicProperties.ContainsKey(cp.OwnerType))
				throw new InvalidOperationException("Type " + GetTypeNameForDisplay(cp.OwnerType) + " doesn't have any properties.");
			// Membership is checked by instance, not by name.
			if (!m_dicProperties[cp.OwnerType].Contains(cp))
				throw new InvalidOperationException(
						string.Format
						(
							"Type {0} doesn't have a custom property named '{1}'.",
							GetTypeNameForDisplay(cp.OwnerType), cp.Name
						));

			// Re-order names: won't have any effect if cp is already at the top of the list
			m_dicProperties[cp.OwnerType].MoveUp(cp);

			// The values dictionary doesn't need to be re-ordered here since ordering has resulted from a
			// new addition only
		}
		public void MovePropertyDown(CustomProperty cp)
		{
			if (!m_dicProperties.ContainsKey(cp.OwnerType))
				throw new InvalidOperationException("Type " + GetTypeNameForDisplay(cp.OwnerType) + " doesn't have any properties.");
			if (!m_dicProperties[cp.OwnerType].Contains(cp))
				throw new InvalidOperationException(
						string.Format
						(
							"Type {0} doesn't have a custom property named '{1}'.",
							GetTypeNameForDisplay(cp.OwnerType), cp.Name
						));

			// Re-order names: won't have any effect if cp is already at the bottom of the list
			m_dicProperties[cp.OwnerType].MoveDown(cp);

			// The values dictionary doesn't need to be re-ordered here since ordering has resulted from a
			// new addition only
		}
		/// <summary>
		/// Uses the runtime type of each object, so objects of derived types also receive values
		/// for properties declared on a base type.
		/// </summary>
		private void InitialiseValuesForAll(CustomProperty cp)
		{
			foreach (string strObjectKey in
						m_dicObjects
						.Where(kvp => cp.OwnerType.IsAssignableFrom(kvp.Value.GetType()))
						.Select(kvp=>kvp.Key)
						.ToList())
			{
				// An object registered but still without values gets its collection here, because
				// InitialiseValueImpl indexes it directly.
				if (!m_dicValues.ContainsKey(strObjectKey))
					m_dicValues.Add(strObjectKey, new KeyedCollection<CustomValue>());

				// Ensure any existing value is removed
				m_dicValues[strObjectKey].Remove(cp.Name);

				// Add new value
				InitialiseValueImpl(strObjectKey, cp);
			}
		}
		/// <summary>
		/// Registering an object twice is harmless: the object is kept, and values that already
		/// exist are neither replaced nor duplicated.
		/// </summary>
		public void AddObject<TOwner>(TOwner ob) where TOwner : ICustomPropertyManaged
		{
			if (!m_dicObjects.ContainsKey(ob.Key))
				m_dicObjects.Add(ob.Key, ob);

			// Add all property values for the given owner-object
			// (note: this code doesn't re-add an extant value, nor does it replace one)
			IEnumerable<CustomProperty> cps = GetProperties(ob.GetType());
			foreach (CustomProperty cp in cps)
				this.InitialiseValue(ob, cp);
		}
		/// <summary>
		/// This overload loads values from serialised data rather than creating empty ones.
		/// Properties missing from strData get no value entry.
		/// </summary>
		public void AddObject<TOwner>(TOwner ob, IEnumerable<ICustomPropertyManaged> cpmsReferredTo, string strData) where TOwner : ICustomPropertyManaged
		{
			if (!m_dicObjects.ContainsKey(ob.Key))
				m_dicObjects.Add(ob.Key, ob);

			if (!m_dicValues.ContainsKey(ob.Key))
				m_dicValues.Add(ob.Key, new KeyedCollection<CustomValue>());

			// ob is passed as the only possible owner, so every value that comes back is expected
			// to belong to ob.Key.
			IEnumerable<CustomValue> cvs = m_ser.DeserialiseValues(strData, this, new TOwner[] { ob }, cpmsReferredTo);
			foreach (CustomValue cv in cvs)
			{
				// Add the given value, replacing any existing one
				m_dicValues[cv.OwnerObject.Key].Remove(cv.AbstractTypeProperty.Name);
				m_dicValues[cv.OwnerObject.Key].Add(cv.AbstractTypeProperty.Name, cv);
			}
		}
		/// <summary>
		/// Objects that are not registered are ignored. Their values go along with the
		/// registration.
		/// </summary>
		public void RemoveObject<TOwner>(TOwner ob) where TOwner : ICustomPropertyManaged
		{
			if (!m_dicObjects.ContainsKey(ob.Key))
				return;
			m_dicObjects.Remove(ob.Key);
			m_dicValues.Remove(ob.Key);
		}
		public void ClearObjects()
		{
			m_dicObjects.Clear();
			m_dicValues.Clear();
		}
		// This method may be useful where a 'master' custom-property manager sits alongside cloned managers, i.e.
		// that have the same custom properties but different owner-objects, to enable use of a 'master' GUI for
		// the custom-property manager: a 'master' GUI of a property editor may be defined against a master manager
		// independent of any range of object values, then CopyValue() may be used to apply the master data to
		// each object individually after certain GUI perhaps 'Save' actions executed by the user
		public void CopyValues<TOwner>(CustomPropertyManager? cpmSource, TOwner obSource, TOwner obTarget, IEnumerable<ICustomPropertyManaged> cpmsTargetReferredTo) where TOwner : ICustomPropertyManaged
		{
			// A null source manager means copying between two objects within this manager.
			if (cpmSource == null)
				cpmSource = this;

			// Simple
			KeyedCollection<SimpleCustomValue> scvsSource = cpmSource.GetSimpleValues<TOwner>(obSource);
			KeyedCollection<SimpleCustomValue> scvsTarget = this.GetSimpleValues<TOwner>(obTarget);
			foreach (SimpleCustomValue scvSource in scvsSource)
			{
				// Simple values are matched on both name and value type, so a property whose type
				// changed is skipped rather than given an incompatible value.
				SimpleCustomValue? scv = scvsTarget.FirstOrDefault(scv => scv.TypeProperty.Name == scvSource.TypeProperty.Name && scv.TypeProperty.ValueType == scvSource.TypeProperty.ValueType);

				if (scv != null)
				{
					object? obContentTarget = scvSource.Content;

					// If the content type is in CustomPropertyManager and set, then it's a CustomPropertyManaged-derived
					// type, so need to piece together from new target referred-to set
					if (typeof(ICustomPropertyManaged).IsAssignableFrom((scvSource).TypeProperty.ValueType)
						&& obContentTarget != null)
					{
						// A referenced object is swapped for the object with the same key from the
						// target's set. If there is none, the content becomes null.
						ICustomPropertyManaged cpmContentSource = (ICustomPropertyManaged)obContentTarget!;
						obContentTarget = cpmsTargetReferredTo.FirstOrDefault(cpm => cpm.Key == cpmContentSource.Key);
					}

					scv.Content = obContentTarget;
				}
			}

			// Option-list
			KeyedCollection<OptionListCustomValue> ocvsSource = cpmSource.GetOptionListValues<TOwner>(obSource);
			KeyedCollection<OptionListCustomValue> ocvsTarget = this.GetOptionListValues<TOwner>(obTarget);
			foreach (OptionListCustomValue ocvSource in ocvsSource)
			{
				// Option-list values carry string content, so only the name is compared.
				OptionListCustomValue? ocv = ocvsTarget.FirstOrDefault(ocv => ocv.TypeProperty.Name == ocvSource.TypeProperty.Name);

				if (ocv != null)
				{
					// This value is never a CustomPropertyManaged-derived type, so can always put it in the target list
					string strContent = ocvSource.Content;
					ocv.Content = strContent;
				}
			}
			
			// Collection
			KeyedCollection<CollectionCustomValue> ccvsSource = cpmSource.GetCollectionValues<TOwner>(obSource);
			KeyedCollection<CollectionCustomValue> ccvsTarget = this.GetCollectionValues<TOwner>(obTarget);
			foreach (CollectionCustomValue ccvSource in ccvsSource)
			{
				CollectionCustomValue? ccv = ccvsTarget.FirstOrDefault(ccv => ccv.TypeProperty.Name == ccvSource.TypeProperty.Name && ccv.TypeProperty.ValueType == ccvSource.TypeProperty.ValueType);

				if (ccv != null)
				{
					// All values set in the target should be enumerable over
					if (typeof(ICustomPropertyManaged).IsAssignableFrom((ccvSource).TypeProperty.ValueType))
					{
						// CustomPropertyManaged-derived type, so need to piece together from new target referred-to set
						List<ICustomPropertyManaged?> cpms = new List<ICustomPropertyManaged?>();
						// Each referenced item is looked up by key in the target's set.
						foreach (ICustomPropertyManaged obItemSource in ccvSource.Contents)
						{
							ICustomPropertyManaged? cpm = cpmsTargetReferredTo.FirstOrDefault(cpm => cpm.Key == obItemSource.Key);
							cpms.Add(cpm);
						}
						// Items with no counterpart in the target's set are dropped, so the target
						// collection can end up shorter than the source.
						IEnumerable<ICustomPropertyManaged?> cpmsFiltered = cpms.Where(cpm => cpm != null);
						ccv.SetContents(cpmsFiltered);
					}
					else
						ccv.SetContents(ccvSource.Contents);
				}
			}
		}
		#endregion
		#region Virtual methods
		/// <summary>
		/// Serialises declared custom-property definitions.
		/// Returns an empty string if there are none.
		/// </summary>
		public string SerialiseProperties<TOwner>(bool bIncludeInherited) where TOwner : ICustomPropertyManaged
			=> SerialiseProperties(typeof(TOwner), bIncludeInherited);
		/// <summary>
		/// Serialises custom-property definitions.
		/// Returns an empty string if there are none.
		/// </summary>
		public string SerialiseProperties(Type tyOwner, bool bIncludeInherited)
		{
			// With bIncludeInherited false, only properties declared on tyOwner itself are
			// written.
			IEnumerable<CustomProperty> cps;
			if (bIncludeInherited)
				cps = GetProperties(tyOwner);	// Declared + inherited
			else
				cps = GetDeclaredProperties(tyOwner);	// Only declared
			return m_ser.SerialiseProperties(cps);
		}
		/// <summary>
		/// Deserialises a list of custom-property definitions, to populate the manager with property definitions.
		/// </summary>
		public void DeserialiseProperties(string strData)
		{
			IEnumerable<CustomProperty> cps = m_ser.DeserialiseProperties(strData);

			foreach (CustomProperty cp in cps)
			{
				// A property already registered under the same name in the owner type or its
				// hierarchy wins over the loaded one, which is discarded.
				if (HasPropertyInHierarchy(cp.OwnerType, cp.Name))
				{
					// Property with that name has been defined in the owner-class
					// (or its inheritance hierarchy), presumably because the user
					// defined it.
					// Therefore ignore, because declared in class always overrides
					// declared in data file.
				}
				else
				{
					if (!m_dicProperties.ContainsKey(cp.OwnerType))
						m_dicProperties.Add(cp.OwnerType, new KeyedCollection<CustomProperty>());
					m_dicProperties[cp.OwnerType].Add(cp.Name, cp);

					// Objects already registered get empty values for the loaded property.
					InitialiseValuesForAll(cp);
				}
			}
		}
		/// <summary>
		/// Serialises a custom-properties context.
		/// Returns an empty string if there are none.
		/// </summary>
		public string SerialiseValues<TOwner>(TOwner cpmObject) where TOwner : ICustomPropertyManaged
		{
			// An object with no stored values serialises an empty collection.
			KeyedCollection<CustomValue> cvs = this.GetValues<TOwner>(cpmObject);
			return m_ser.SerialiseValues(cvs);
		}
		/// <summary>
		/// Serialises content. This is a utility method for external parts of the system that
		/// cannot access the serialiser. It does not access the manager in any way.
		/// Returns a valid single-valued string if the given content is null.
		/// </summary>
		public string SerialiseContent(ValueTypeCode vtyc, object? obContent)
		{
			// A new serialiser is made on every call, so no manager state is touched.
			Serialiser ser = new Serialiser();
			return ser.SerialiseContent(vtyc, obContent);
		}
		/// <summary>
		/// Deserialises content. This is a utility method for external parts of the system that
		/// cannot access the serialiser. It does not access the manager in any way.
		/// Returns null if the given string is a valid single-valued null string.
		/// </summary>
		/// <param name="cpmsReferredTo">Any CustomPropertyManaged objects that need to be referenced - for content in particular there would never be any need to instantiate any other objects</param>
		public object? DeserialiseContent(string strData, IEnumerable<ICustomPropertyManaged>? cpmsReferredTo = null)
		{
			Serialiser ser = new Serialiser();
			return ser.DeserialiseContent(strData, cpmsReferredTo);
		}
		#endregion
		#region Private/protected methods
		/// <summary>
		/// Initialises a value for a given custom property, owned by a given owner-object.
		/// Only creates an instance when there is no extant value instance.
		/// This method exists in case the customer property owner-object
		/// already has its property definitions.
		/// </summary>
		private void InitialiseValue<TOwner>(TOwner ob, CustomProperty cp) where TOwner : ICustomPropertyManaged
		{
			// The values collection is created on demand for registered objects.
			if (!m_dicValues.ContainsKey(ob.Key))
				m_dicValues.Add(ob.Key, new KeyedCollection<CustomValue>());

			InitialiseValueImpl(ob.Key, cp);
		}
		private void InitialiseValueImpl(string strObjectKey, CustomProperty cp)
		{
			// An existing value is left as it is, so stored content survives a second call to
			// AddObject.
			if (m_dicValues[strObjectKey].Contains(cp.Name))
				return;

			// The object must already be in m_dicObjects; otherwise the indexer throws.
			ICustomPropertyManaged cpmObject = m_dicObjects[strObjectKey];
			CustomValue cv =
				cp switch
				{
					SimpleCustomProperty cp_sc	=> new SimpleCustomValue	(cpmObject, cp_sc),
					OptionListCustomProperty cp_olc	=> new OptionListCustomValue(cpmObject, cp_olc),
					CollectionCustomProperty cp_oc	=> new CollectionCustomValue(cpmObject, cp_oc),
					_	=> throw new ArgumentOutOfRangeException(nameof(cp))
				};
			m_dicValues[strObjectKey].Add(cp.Name, cv);
		}
		/// <summary>
		/// Deletes a value for a given custom property, owned by a given owner-object.
		/// </summary>
		private void DeleteValue(string strObjectKey, CustomProperty cp)
		{
			m_dicValues[strObjectKey].Remove(cp.Name);
		}

		internal static ValueTypeCode GetValueTypeCode(Type ty)
		{
			// The order of checks matters: concrete enums are tested before the
			// ICustomPropertyManaged fallback. Nullable and non-nullable forms share a single
			// code.
			if (ty == typeof(bool) || ty == typeof(bool?))
				return ValueTypeCode.Boolean;
			else if (ty == typeof(byte) || ty == typeof(byte?))
				return ValueTypeCode.Byte;
			else if (ty == typeof(sbyte) || ty == typeof(sbyte?))
				return ValueTypeCode.SByte;
			else if (ty == typeof(Int16) || ty == typeof(Int16?))
				return ValueTypeCode.Int16;
			else if (ty == typeof(UInt16) || ty == typeof(UInt16?))
				return ValueTypeCode.UInt16;
			else if (ty == typeof(Int32) || ty == typeof(Int32?))
				return ValueTypeCode.Int32;
			else if (ty == typeof(UInt32) || ty == typeof(UInt32?))
				return ValueTypeCode.UInt32;
			else if (ty == typeof(Int64) || ty == typeof(Int64?))
				return ValueTypeCode.Int64;
			else if (ty == typeof(UInt64) || ty == typeof(UInt64?))
				return ValueTypeCode.UInt64;
			else if (ty == typeof(decimal) || ty == typeof(decimal?))
				return ValueTypeCode.Decimal;
			else if (ty == typeof(float) || ty == typeof(float?))
				return ValueTypeCode.Single;
			else if (ty == typeof(double) || ty == typeof(double?))
				return ValueTypeCode.Double;
			else if (ty == typeof(DateTime) || ty == typeof(DateTime?))
				return ValueTypeCode.DateTime;
			else if (ty == typeof(DateTimeOffset) || ty == typeof(DateTimeOffset?))
				return ValueTypeCode.DateTimeOffset;
			else if (ty == typeof(TimeSpan) || ty == typeof(TimeSpan?))
				return ValueTypeCode.TimeSpan;
			else if (ty == typeof(char) || ty == typeof(char?))
				return ValueTypeCode.Char;
			else if (ty == typeof(string))
				return ValueTypeCode.String;
			else if (typeof(Enum).IsAssignableFrom(ty))	// because a literal .NET enum type
				return ValueTypeCode.Enum;
			else if (Nullable.GetUnderlyingType(ty) is Type tyUnderlying && typeof(Enum).IsAssignableFrom(tyUnderlying))	// because a nullable .NET Enum type
				return ValueTypeCode.Enum;
			else if (ty == typeof(Guid) || ty == typeof(Guid?))
				return ValueTypeCode.Guid;
			else if (ty == typeof(Uri))
				return ValueTypeCode.Uri;
			else if (ty == typeof(TriValue) || ty == typeof(TriValue?))
				return ValueTypeCode.TriValue;
			else if (ty == typeof(ByteList))
				return ValueTypeCode.ByteList;
			else if (ty == typeof(FuzzyDateTime) || ty == typeof(FuzzyDateTime?))
				return ValueTypeCode.FuzzyDateTime;
			else if (ty == typeof(FuzzyTimeSpan) || ty == typeof(FuzzyTimeSpan?))
				return ValueTypeCode.FuzzyTimeSpan;
			else if (typeof(ICustomPropertyManaged).IsAssignableFrom(ty))	// because not an actual .NET type
				return ValueTypeCode.ICustomPropertyManaged;
			else
				throw new ArgumentOutOfRangeException(nameof(ty));
		}
		#endregion
	}
}
