using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

using Eldevia.Basics.DataTypes;

namespace Eldevia.CustomProperties.Engine
{
	/// <summary>
	/// Manager for using custom property definitions with their user-supplied values for object instances.
	/// </summary>
	public class CustomPropertyManager
	{
		/// <summary>
		/// Create a custom-property management object.
		/// </summary>
		public CustomPropertyManager()
		{
			m_ser = new Serialiser();
		}

		/// <summary>
		/// All value types which are supported for custom properties.
		/// </summary>
		public static readonly IEnumerable<Type> SupportedValueTypes = new List<Type>() {
			typeof(bool), typeof(bool?),
			typeof(byte), typeof(byte?),
			typeof(sbyte), typeof(sbyte?),
			typeof(short), typeof(short?),
			typeof(ushort), typeof(ushort?),
			typeof(int), typeof(int?),
			typeof(uint), typeof(uint?),
			typeof(long), typeof(long?),
			typeof(ulong), typeof(ulong?),
			typeof(decimal), typeof(decimal?),
			typeof(float), typeof(float?),
			typeof(double), typeof(double?),
			typeof(DateTime), typeof(DateTime?),
			typeof(DateTimeOffset), typeof(DateTimeOffset?),
			typeof(TimeSpan), typeof(TimeSpan?),
			typeof(char), typeof(char?),
			typeof(string),
			typeof(Enum),
			typeof(Guid), typeof(Guid?),
			typeof(Uri),
			typeof(TriValue), typeof(TriValue?),
			typeof(ByteList),
			typeof(FuzzyDateTime), typeof(FuzzyDateTime?),
			typeof(FuzzyTimeSpan), typeof(FuzzyTimeSpan?),
			typeof(ICustomPropertyManaged),
		}.AsEnumerable();

		/// <summary>
		/// All supported value-type codes.
		/// </summary>
		public static IEnumerable<ValueTypeCode> SupportedValueTypeCodes => SupportedValueTypes.Select(ty => GetValueTypeCode(ty));

		/// <summary>
		/// All basic (non-nullable) supported value types.
		/// </summary>
		public static IEnumerable<Type> BasicSupportedValueTypes => SupportedValueTypes.Where(ty => Nullable.GetUnderlyingType(ty) == null);

		/// <summary>
		/// This field is filled once by ActualSupportedValueTypes and never cleared.
		/// </summary>
		static List<Type> m_tysActualSupportedValueTypes;
		/// <summary>
		/// All actual supported custom-property value types. This list contains no interface types. Enumeration
		/// types are replaced by the types of all available public enumeration types, and the 'ICustomPropertyManaged'
		/// interface is replaced by the types of all types which implement that interface. The enumeration types
		/// are sorted alphabetically by name. The types in place of the 'ICustomPropertyManaged'
		/// interface are also sorted alphabetically by name.
		/// </summary>
		public static IEnumerable<Type> ActualSupportedValueTypes
		{
			get
			{
				// The list is built on first access and then kept for the life of the process.
				// Assemblies loaded after that first access never contribute enums or managed
				// types to it.
				if (m_tysActualSupportedValueTypes == null)
				{
					m_tysActualSupportedValueTypes = new List<Type>();

					// Types without a namespace are excluded. So are namespaces starting with '<',
					// and platform, serialiser, UI-library and Eldevia.Basics types. Only
					// application-defined types remain candidates for the enum and managed-type
					// expansions below.
					var l = AppDomain.CurrentDomain.GetAssemblies()
						.SelectMany(asm => GetLoadableTypes(asm))
						.Where(ty_ => !ty_.IsGenericTypeDefinition)
						.Where(ty_ => (ty_.Namespace != null) && !ty_.Namespace.StartsWith('<')
						&& !ty_.FullName.StartsWith("System.")
						&& !ty_.FullName.StartsWith("Microsoft.")
						&& !ty_.FullName.StartsWith("MS.")
						&& !ty_.FullName.StartsWith("Internal.")
						&& !ty_.FullName.StartsWith("Windows.")
						&& !ty_.FullName.StartsWith("Accessibility.")
						&& !ty_.FullName.StartsWith("Newtonsoft.")
						&& !ty_.FullName.StartsWith("DevExpress.")
						&& !ty_.FullName.StartsWith("Eldevia.Basics.")
						)
						.Where(ty_ => !ty_.IsInterface)
						.ToList();
					// Unlike managed types, enums from any Eldevia namespace are left out
					// entirely, and non-public enums are skipped.
					var lEnums = l.Where(ty_ => ty_.IsEnum && !ty_.FullName.StartsWith("Eldevia.") && ty_.IsPublic);

					// Iterating the basic types means nullable entries never appear in this list.
					// Each remaining type keeps its position from SupportedValueTypes, with Enum
					// and ICustomPropertyManaged expanded in place. With 45 supported types of
					// which 20 are nullable, 25 basic slots remain before expansion.
					foreach (var tySupported in BasicSupportedValueTypes)
					{
						if (tySupported == typeof(Enum))
						{
							foreach (var ty in lEnums.OrderBy(ty => ty.Name))
								m_tysActualSupportedValueTypes.Add(ty);
						}
						else if (tySupported == typeof(ICustomPropertyManaged))
						{
							// GetInterfaces also reports interfaces inherited from base types, so
							// a class that gets the interface only through its base class is
							// included too.
							foreach (var ty in l.Where(ty_ => ty_.GetInterfaces().Contains(tySupported)).OrderBy(ty_ => ty_.Name))
								m_tysActualSupportedValueTypes.Add(ty);
						}
						else
							m_tysActualSupportedValueTypes.Add(tySupported);
					}
				}

				// Callers receive the cached list itself.
				return m_tysActualSupportedValueTypes;
			}
		}

		/// <summary>
		/// An assembly with a dependency that cannot be resolved yields the types that did load.
		/// </summary>
		private static IEnumerable<Type> GetLoadableTypes(Assembly asm)
		{
			try
			{
				return asm.GetTypes();
			}
			catch (ReflectionTypeLoadException ex)
			{
				return ex.Types.Where(ty => ty != null);
			}
		}

		/// <summary>
		/// All objects currently managed by this manager.
		/// </summary>
		public IEnumerable<ICustomPropertyManaged> Objects => m_dicObjects.Values;

		/// <summary>
		/// Add a new simple non-list property to all objects referred to in the new property's owning type,
		/// regardless of whether they'll actually need to use that new property. Every object that can be
		/// brought into being with this library can have custom properties of this type.
		/// Future additions to the set of managed objects will also contain values for this property.
		/// </summary>
		/// <typeparam name="TOwner">Type of object with whom this new property will be associated.</typeparam>
		/// <typeparam name="TValue">Type of this property's value.</typeparam>
		/// <param name="strName">Name for this property. It must be unique within the set of all custom properties
		/// belonging to the objects' type, i.e. within all custom properties for the class referred to in the type
		/// parameter <typeparamref name="TOwner"/>. Comparisons
		/// for the purpose of determining names' uniqueness are case-insensitive and culture-insensitive. Leading and
		/// trailing whitespace will be removed.</param>
		/// <returns>The newly-added property definition.</returns>
		public SimpleCustomProperty AddNewSimpleProperty<TOwner, TValue>(string strName)
			where TOwner : ICustomPropertyManaged
		{
			return AddNewSimpleProperty(typeof(TOwner), strName, typeof(TValue));
		}

		/// <summary>
		/// Add a new simple non-list property to all objects referred to in the new property's owning type,
		/// regardless of whether they'll actually need to use that new property. Every object that can be
		/// brought into being with this library can have custom properties of this type.
		/// Future additions to the set of managed objects will also contain values for this property.
		/// </summary>
		/// <param name="tyOwner">Type of object with whom this new property will be associated.</param>
		/// <param name="strName">Name for this property. It must be unique within the set of all custom properties
		/// belonging to the objects' type, i.e. within all custom properties for the class referred to in the type
		/// parameter <paramref name="tyOwner"/>. Comparisons
		/// for the purpose of determining names' uniqueness are case-insensitive and culture-insensitive. Leading and
		/// trailing whitespace will be removed.</param>
		/// <param name="tyValue">Type of this property's value.</param>
		/// <returns>The newly-added property definition.</returns>
		public SimpleCustomProperty AddNewSimpleProperty(Type tyOwner, string strName, Type tyValue)
		{
			// Simple properties accept nullable value types.
			EnsurePropertyTypeIsSupported(tyValue, true);

			KeyedCollection<CustomProperty> kc;
			if (!m_dicProperties.TryGetValue(tyOwner, out kc))
			{
				kc = new KeyedCollection<CustomProperty>();
				m_dicProperties.Add(tyOwner, kc);
			}
			// Names already used by the owner type or any of its base types block the new name.
			// So do names declared on types derived from the owner. The collection
			// for the owner type is registered before this check, so it exists even when the check
			// throws.
			if (HasPropertyInHierarchy(tyOwner, strName))
				throw new InvalidOperationException($"Type {GetTypeNameForDisplay(tyOwner)} already has a property named '{strName}'.");

			var cpNew = new SimpleCustomProperty(tyOwner, strName, tyValue);
			kc.Add(strName, cpNew);

			// Existing managed objects of the owner type or derived types receive a value
			// immediately. Objects added later get theirs in AddObject.
			InitialiseValuesForAll(cpNew);

			// Clearing the cache makes the next GetTypeNameForDisplay call decide again whether
			// simple names collide.
			ms_bqUseQualifiedNamesForDisplay = null;

			return cpNew;
		}

		/// <summary>
		/// Add a new single-selection list property to all objects referred to in the new property's owning type,
		/// regardless of whether they'll actually need to use that new property. Every object that can be
		/// brought into being with this library can have custom properties of this type.
		/// Future additions to the set of managed objects will also contain values for this property.
		/// </summary>
		/// <typeparam name="TOwner">Type of object with whom this new property will be associated.</typeparam>
		/// <param name="strName">Name for this property. It must be unique within the set of all custom properties
		/// belonging to the objects' type, i.e. within all custom properties for the class referred to in the type
		/// parameter <typeparamref name="TOwner"/>. Comparisons
		/// for the purpose of determining names' uniqueness are case-insensitive and culture-insensitive. Leading and
		/// trailing whitespace will be removed.</param>
		/// <param name="strsOptions">Option values. This parameter may be omitted to add no options to the new
		/// property's option list. Options may be added later with the property-definition object's AddOption
		/// method.</param>
		/// <returns>The newly-added property definition.</returns>
		public OptionListCustomProperty AddNewOptionListProperty<TOwner>(string strName, IEnumerable<string> strsOptions = null)
			where TOwner : ICustomPropertyManaged
		{
			return AddNewOptionListProperty(typeof(TOwner), strName, strsOptions);
		}

		/// <summary>
		/// Add a new single-selection list property to all objects referred to in the new property's owning type,
		/// regardless of whether they'll actually need to use that new property. Every object that can be
		/// brought into being with this library can have custom properties of this type.
		/// Future additions to the set of managed objects will also contain values for this property.
		/// </summary>
		/// <param name="tyOwner">Type of object with whom this new property will be associated.</param>
		/// <param name="strName">Name for this property. It must be unique within the set of all custom properties
		/// belonging to the objects' type, i.e. within all custom properties for the class referred to in the type
		/// parameter <paramref name="tyOwner"/>. Comparisons
		/// for the purpose of determining names' uniqueness are case-insensitive and culture-insensitive. Leading and
		/// trailing whitespace will be removed.</param>
		/// <param name="strsOptions">Option values. This parameter may be omitted to add no options to the new
		/// property's option list. Options may be added later with the property-definition object's AddOption
		/// method.</param>
		/// <returns>The newly-added property definition.</returns>
		public OptionListCustomProperty AddNewOptionListProperty(Type tyOwner, string strName, IEnumerable<string> strsOptions = null)
		{
			// Option-list properties have no value type, so no type check applies.
			KeyedCollection<CustomProperty> kc;
			if (!m_dicProperties.TryGetValue(tyOwner, out kc))
			{
				kc = new KeyedCollection<CustomProperty>();
				m_dicProperties.Add(tyOwner, kc);
			}
			if (HasPropertyInHierarchy(tyOwner, strName))
				throw new InvalidOperationException($"Type {GetTypeNameForDisplay(tyOwner)} already has a property named '{strName}'.");

			var cpNew = new OptionListCustomProperty(tyOwner, strName, strsOptions);
			kc.Add(strName, cpNew);

			InitialiseValuesForAll(cpNew);

			ms_bqUseQualifiedNamesForDisplay = null;

			return cpNew;
		}

		/// <summary>
		/// Add a new list property to all objects referred to in the new property's owning type,
		/// regardless of whether they'll actually need to use that new property. Every object that can be
		/// brought into being with this library can have custom properties of this type.
		/// Future additions to the set of managed objects will also contain values for this property.
		/// </summary>
		/// <typeparam name="TOwner">Type of object with whom this new property will be associated.</typeparam>
		/// <typeparam name="TValue">Type of each item in this property's item list.</typeparam>
		/// <param name="strName">Name for this property. It must be unique within the set of all custom properties
		/// belonging to the objects' type, i.e. within all custom properties for the class referred to in the type
		/// parameter <typeparamref name="TOwner"/>. Comparisons
		/// for the purpose of determining names' uniqueness are case-insensitive and culture-insensitive. Leading and
		/// trailing whitespace will be removed.</param>
		/// <param name="strItemName">Name of a single list item belonging to this property. Leading and trailing whitespace
		/// will be removed. This name need not be unique either within the set of all list-item names among all
		/// collection properties, or within the list of item names for this property alone. Of course, it would be
		/// inadvisable to do so, and unwise to try to assume the existence of some particular entry in the list
		/// when working with the values in user code.</param>
		/// <returns>The newly-added property definition.</returns>
		public CollectionCustomProperty AddNewCollectionProperty<TOwner, TValue>(string strName, string strItemName)
			where TOwner : ICustomPropertyManaged
		{
			return AddNewCollectionProperty(typeof(TOwner), strName, strItemName, typeof(TValue));
		}

		/// <summary>
		/// Add a new list property to all objects referred to in the new property's owning type,
		/// regardless of whether they'll actually need to use that new property. Every object that can be
		/// brought into being with this library can have custom properties of this type.
		/// Future additions to the set of managed objects will also contain values for this property.
		/// </summary>
		/// <param name="tyOwner">Type of object with whom this new property will be associated.</param>
		/// <param name="strName">Name for this property. It must be unique within the set of all custom properties
		/// belonging to the objects' type, i.e. within all custom properties for the class referred to in the type
		/// parameter <paramref name="tyOwner"/>. Comparisons
		/// for the purpose of determining names' uniqueness are case-insensitive and culture-insensitive. Leading and
		/// trailing whitespace will be removed.</param>
		/// <param name="strItemName">Name of a single list item belonging to this property. Leading and trailing whitespace
		/// will be removed. This name need not be unique either within the set of all list-item names among all
		/// collection properties, or within the list of item names for this property alone. Of course, it would be
		/// inadvisable to do so, and unwise to try to assume the existence of some particular entry in the list
		/// when working with the values in user code.</param>
		/// <param name="tyValue">Type of each item in this property's item list.</param>
		/// <returns>The newly-added property definition.</returns>
		public CollectionCustomProperty AddNewCollectionProperty(Type tyOwner, string strName, string strItemName, Type tyValue)
		{
			// List properties reject nullable item types; that check runs before any other.
			EnsurePropertyTypeIsSupported(tyValue, false);

			KeyedCollection<CustomProperty> kc;
			if (!m_dicProperties.TryGetValue(tyOwner, out kc))
			{
				kc = new KeyedCollection<CustomProperty>();
				m_dicProperties.Add(tyOwner, kc);
			}
			if (HasPropertyInHierarchy(tyOwner, strName))
				throw new InvalidOperationException($"Type {GetTypeNameForDisplay(tyOwner)} already has a property named '{strName}'.");

			var cpNew = new CollectionCustomProperty(tyOwner, strName, strItemName, tyValue);
			kc.Add(strName, cpNew);

			InitialiseValuesForAll(cpNew);

			ms_bqUseQualifiedNamesForDisplay = null;

			return cpNew;
		}

		/// <summary>
		/// Remove a property definition from the manager.
		/// </summary>
		/// <typeparam name="TOwner">Type of object that owns the property to delete.</typeparam>
		/// <param name="strName">Name of an existing custom property that was declared for that type.
		/// If none exists with this name, an 'InvalidOperationException' exception will be thrown.</param>
		public void DeleteProperty<TOwner>(string strName)
			where TOwner : ICustomPropertyManaged
		{
			DeleteProperty(typeof(TOwner), strName);
		}

		/// <summary>
		/// Delete the definition of a single existing custom property.
		/// </summary>
		/// <param name="cp">Custom-property definition to delete.</param>
		public void DeleteProperty(CustomProperty cp)
		{
			// Both levels are snapshotted because DeleteValue removes entries from the inner
			// collection while it is being enumerated. Values are removed from every managed
			// object before the definition itself goes.
			foreach (var kvp in m_dicValues.ToList())
				foreach (var cv in kvp.Value.ToList())
				{
					if (cv.AbstractTypeProperty == cp)
						DeleteValue(kvp.Key, cp);
				}

			// The owner type must be registered; otherwise the dictionary indexer throws.
			m_dicProperties[cp.OwnerType].Remove(cp.Name);
			// An emptied owner entry is dropped. GetDeclaredProperties then returns a fresh empty
			// collection, and DeleteProperty(Type, string) reports that the type has no
			// properties.
			if (m_dicProperties[cp.OwnerType].Count == 0)
				m_dicProperties.Remove(cp.OwnerType);

			ms_bqUseQualifiedNamesForDisplay = null;
		}

		/// <summary>
		/// Remove a single custom property definition from the manager.
		/// </summary>
		/// <param name="tyOwner">Type of object that owns the property to delete.</param>
		/// <param name="strName">Name of an existing custom property that was declared for that type.
		/// If none exists with this name, an 'InvalidOperationException' exception will be thrown.</param>
		public void DeleteProperty(Type tyOwner, string strName)
		{
			KeyedCollection<CustomProperty> kc;
			if (!m_dicProperties.TryGetValue(tyOwner, out kc))
				throw new InvalidOperationException($"Type {GetTypeNameForDisplay(tyOwner)} doesn't have any properties.");
			if (!kc.Contains(strName))
				throw new InvalidOperationException($"Type {GetTypeNameForDisplay(tyOwner)} doesn't have a custom property named '{strName}'.");

			var cp = kc[strName];
			DeleteProperty(cp);
		}

		/// <summary>
		/// Remove all existing custom properties that were defined for a given owning type.
		/// </summary>
		/// <typeparam name="TOwner">Type of object whose custom-property definitions to remove all of.</typeparam>
		public void DeleteAllProperties<TOwner>() where TOwner : ICustomPropertyManaged
		{
			DeleteAllProperties(typeof(TOwner));

		}

		/// <summary>
		/// Remove all existing custom properties that were defined for a given owning type.
		/// </summary>
		/// <param name="tyOwner">Type of object whose custom-property definitions to remove all of.</param>
		public void DeleteAllProperties(Type tyOwner)
		{
			// The snapshot is required because GetDeclaredProperties returns the manager's own
			// collection, which DeleteProperty shrinks. For an owner type with no properties, the
			// loop does nothing.
			foreach (var cp in GetDeclaredProperties(tyOwner).ToList())
				DeleteProperty(cp);
		}

		/// <summary>
		/// Sorts the properties that were declared for the specified owner type.
		/// The lists of custom-property values of all managed objects are sorted as well.
		/// </summary>
		/// <typeparam name="TOwner">Any type that manages custom properties.</typeparam>
		public void SortProperties<TOwner>()
			where TOwner : ICustomPropertyManaged
		{
			SortProperties(typeof(TOwner));
		}

		/// <summary>
		/// Sorts the properties that were declared for the specified owner type.
		/// The lists of custom-property values of all managed objects are sorted as well.
		/// </summary>
		/// <param name="tyOwner">Any type that manages custom properties.</param>
		public void SortProperties(Type tyOwner)
		{
			KeyedCollection<CustomProperty> kc;
			if (!m_dicProperties.TryGetValue(tyOwner, out kc))
				throw new InvalidOperationException($"Type {GetTypeNameForDisplay(tyOwner)} doesn't have any properties.");

			// The definitions of this owner type are sorted. However, the value lists of all
			// managed objects are sorted below, whatever their owner type.
			kc.Sort();

			foreach (var kcValues in m_dicValues.Values)
				kcValues.Sort();
		}

		/// <summary>
		/// Moves a custom property upwards in its type owner's list of custom properties.
		/// </summary>
		/// <param name="cp">Definition of a custom property.</param>
		public void MovePropertyUp(CustomProperty cp)
		{
			KeyedCollection<CustomProperty> kc;
			if (!m_dicProperties.TryGetValue(cp.OwnerType, out kc))
				throw new InvalidOperationException($"Type {GetTypeNameForDisplay(cp.OwnerType)} doesn't have any properties.");

			// This overload tests membership of the definition object itself, not only its name.
			if (!kc.Contains(cp))
				throw new InvalidOperationException($"Type {GetTypeNameForDisplay(cp.OwnerType)} doesn't have a custom property named '{cp.Name}'.");

			kc.MoveUp(cp);
		}

		/// <summary>
		/// Moves a custom property downwards in its type owner's list of custom properties.
		/// </summary>
		/// <param name="cp">Definition of a custom property.</param>
		public void MovePropertyDown(CustomProperty cp)
		{
			KeyedCollection<CustomProperty> kc;
			if (!m_dicProperties.TryGetValue(cp.OwnerType, out kc))
				throw new InvalidOperationException($"Type {GetTypeNameForDisplay(cp.OwnerType)} doesn't have any properties.");

			if (!kc.Contains(cp))
				throw new InvalidOperationException($"Type {GetTypeNameForDisplay(cp.OwnerType)} doesn't have a custom property named '{cp.Name}'.");

			kc.MoveDown(cp);
		}

		/// <summary>
		/// Gets all custom properties that were defined by using a given type as the owner type. Properties
		/// from the given type's base types - even if there are duplicates with the same name - are not
		/// included.
		/// </summary>
		/// <typeparam name="TOwner">Any type that manages custom properties.
		/// It needs no declared custom properties; but if none exist, this method'll return an
		/// empty list.</typeparam>
		/// <returns>List of custom-property definitions that were declared for the owning type given.</returns>
		public KeyedCollection<CustomProperty> GetDeclaredProperties<TOwner>()
			where TOwner : ICustomPropertyManaged
		{
			return GetDeclaredProperties(typeof(TOwner));
		}

		/// <summary>
		/// Gets all custom properties that were defined by using a given type as the owner type. Properties
		/// from the given type's base types - even if there are duplicates with the same name - are not
		/// included.
		/// </summary>
		/// <param name="tyOwner">Any type that manages custom properties.
		/// It needs no declared custom properties; but if none exist, this method'll return an
		/// empty list.</param>
		/// <returns>List of custom-property definitions that were declared for the owning type given.</returns>
		public KeyedCollection<CustomProperty> GetDeclaredProperties(Type tyOwner)
		{
			// The returned collection is the manager's own, so changes made through it change the
			// registered definitions. When nothing is declared, a new empty collection is returned
			// that is not registered.
			KeyedCollection<CustomProperty> kc;
			if (m_dicProperties.TryGetValue(tyOwner, out kc))
				return kc;
			else
				return new KeyedCollection<CustomProperty>();
		}

		/// <summary>
		/// Gets all simple custom properties that were defined by using a given type
		/// as the owner type. Properties from the given type's base types
		/// - even if there are duplicates with the same name - are not included.
		/// </summary>
		/// <typeparam name="TOwner">Any type that manages custom properties.
		/// It needs no declared simple custom properties; but if none exist, this
		/// method'll return an empty list.</typeparam>
		/// <returns>List of custom-property definitions (which all have simple values)
		/// that were declared for the owning type given.</returns>
		public KeyedCollection<SimpleCustomProperty> GetDeclaredSimpleProperties<TOwner>()
			where TOwner : ICustomPropertyManaged
		{
			return GetDeclaredSimpleProperties(typeof(TOwner));
		}

		/// <summary>
		/// Gets all simple custom properties that were defined by using a given type
		/// as the owner type. Properties from the given type's base types
		/// - even if there are duplicates with the same name - are not included.
		/// </summary>
		/// <param name="tyOwner">Any type that manages custom properties.
		/// It needs no declared simple custom properties; but if none exist, this
		/// method'll return an empty list.</param>
		/// <returns>List of custom-property definitions (which all have simple values)
		/// that were declared for the owning type given.</returns>
		public KeyedCollection<SimpleCustomProperty> GetDeclaredSimpleProperties(Type tyOwner)
		{
			// ToDictionary keys by name; names are already unique within one owner's collection.
			return new KeyedCollection<SimpleCustomProperty>(
				GetDeclaredProperties(tyOwner)
				.OfType<SimpleCustomProperty>()
				.ToDictionary(
					cp => cp.Name,
					cp => cp));
		}

		/// <summary>
		/// Gets all single-selection list custom properties that were defined by using
		/// a given type as the owner type. Properties from the given type's
		/// base types - even if there are duplicates with the same name - are not included.
		/// </summary>
		/// <typeparam name="TOwner">Any type that manages custom properties.
		/// It needs no declared single-selection list custom properties; but if none
		/// exist, this method'll return an empty list.</typeparam>
		/// <returns>List of single-selection list custom-property definitions
		/// that were declared for the owning type given.</returns>
		public KeyedCollection<OptionListCustomProperty> GetDeclaredOptionListProperties<TOwner>()
			where TOwner : ICustomPropertyManaged
		{
			return GetDeclaredOptionListProperties(typeof(TOwner));
		}

		/// <summary>
		/// Gets all single-selection list custom properties that were defined by using
		/// a given type as the owner type. Properties from the given type's
		/// base types - even if there are duplicates with the same name - are not included.
		/// </summary>
		/// <param name="tyOwner">Any type that manages custom properties.
		/// It needs no declared single-selection list custom properties; but if none
		/// exist, this method'll return an empty list.</param>
		/// <returns>List of single-selection list custom-property definitions
		/// that were declared for the owning type given.</returns>
		public KeyedCollection<OptionListCustomProperty> GetDeclaredOptionListProperties(Type tyOwner)
		{
			return new KeyedCollection<OptionListCustomProperty>(
				GetDeclaredProperties(tyOwner)
				.OfType<OptionListCustomProperty>()
				.ToDictionary(
					cp => cp.Name,
					cp => cp));
		}

		/// <summary>
		/// Gets all list custom properties that were defined by using a given type
		/// as the owner type. Properties from the given type's
		/// base types - even if there are duplicates with the same name - are not included.
		/// </summary>
		/// <typeparam name="TOwner">Any type that manages custom properties.
		/// It needs no declared lists; but if none exist, this method'll
		/// return an empty list.</typeparam>
		/// <returns>List of list custom-property definitions that were declared for
		/// the owning type given.</returns>
		public KeyedCollection<CollectionCustomProperty> GetDeclaredCollectionProperties<TOwner>()
			where TOwner : ICustomPropertyManaged
		{
			return GetDeclaredCollectionProperties(typeof(TOwner));
		}

		/// <summary>
		/// Gets all list custom properties that were defined by using a given type
		/// as the owner type. Properties from the given type's
		/// base types - even if there are duplicates with the same name - are not included.
		/// </summary>
		/// <param name="tyOwner">Any type that manages custom properties.
		/// It needs no declared lists; but if none exist, this method'll
		/// return an empty list.</param>
		/// <returns>List of list custom-property definitions that were declared for
		/// the owning type given.</returns>
		public KeyedCollection<CollectionCustomProperty> GetDeclaredCollectionProperties(Type tyOwner)
		{
			return new KeyedCollection<CollectionCustomProperty>(
				GetDeclaredProperties(tyOwner)
				.OfType<CollectionCustomProperty>()
				.ToDictionary(
					cp => cp.Name,
					cp => cp));
		}

		/// <summary>
		/// Gets all custom properties that were associated with a given type and its base types.
		/// </summary>
		/// <typeparam name="TOwner">Any type that manages custom properties.
		/// It needs no declared custom properties; but if none exist, this method'll return an
		/// empty list.</typeparam>
		/// <returns>List of custom-property definitions that were declared for the owning type given
		/// and its base types.</returns>
		public KeyedCollection<CustomProperty> GetProperties<TOwner>()
			where TOwner : ICustomPropertyManaged
		{
			return GetProperties(typeof(TOwner));
		}

		/// <summary>
		/// Gets all custom properties that were associated with a given type and its base types.
		/// </summary>
		/// <param name="tyOwner">Any type that manages custom properties.
		/// It needs no declared custom properties; but if none exist, this method'll return an
		/// empty list.</param>
		/// <returns>List of custom-property definitions that were declared for the owning type given
		/// and its base types.</returns>
		public KeyedCollection<CustomProperty> GetProperties(Type tyOwner)
		{
			var kc = new KeyedCollection<CustomProperty>();

			// Only the BaseType chain is walked, from the given type upwards. Definitions
			// registered under an interface type are never included. The given type's own
			// properties come first, followed by those of each base type in turn.
			for (var ty = tyOwner; ty != null; ty = ty.BaseType)
			{
				KeyedCollection<CustomProperty> kcOfType;
				if (m_dicProperties.TryGetValue(ty, out kcOfType))
				{
					foreach (var cp in kcOfType)
					{
						// Each definition is keyed by its name in the combined result.
						kc.Add(cp.Name, cp);
					}
				}
			}

			return kc;
		}

		/// <summary>
		/// Gets all simple custom properties that were defined by using a given type
		/// as the owner type, as well as those that were defined by using the given
		/// type's base types as the owner types.
		/// </summary>
		/// <typeparam name="TOwner">Any type that manages custom properties.
		/// It needs no declared simple custom properties; but if none exist, this
		/// method'll return an empty list.</typeparam>
		/// <returns>List of custom-property definitions (which all have simple values)
		/// that were declared for the owning type given.</returns>
		public KeyedCollection<SimpleCustomProperty> GetSimpleProperties<TOwner>()
			where TOwner : ICustomPropertyManaged
		{
			return GetSimpleProperties(typeof(TOwner));
		}

		/// <summary>
		/// Gets all simple custom properties that were defined by using a given type
		/// as the owner type, as well as those that were defined by using the given
		/// type's base types as the owner types.
		/// </summary>
		/// <param name="tyOwner">Any type that manages custom properties.
		/// It needs no declared simple custom properties; but if none exist, this
		/// method'll return an empty list.</param>
		/// <returns>List of custom-property definitions (which all have simple values)
		/// that were declared for the owning type given.</returns>
		public KeyedCollection<SimpleCustomProperty> GetSimpleProperties(Type tyOwner)
		{
			// The combined list from GetProperties is already keyed by name, so the dictionary
			// receives one entry per name.
			return new KeyedCollection<SimpleCustomProperty>(
				GetProperties(tyOwner)
				.OfType<SimpleCustomProperty>()
				.ToDictionary(
					cp => cp.Name,
					cp => cp));
		}

		/// <summary>
		/// Gets all single-selection list custom properties that were defined by using
		/// a given type as the owner type, as well as those that were defined by using the given
		/// type's base types as the owner types.
		/// </summary>
		/// <typeparam name="TOwner">Any type that manages custom properties.
		/// It needs no declared single-selection list custom properties; but if none
		/// exist, this method'll return an empty list.</typeparam>
		/// <returns>List of single-selection list custom-property definitions
		/// that were declared for the owning type given.</returns>
		public KeyedCollection<OptionListCustomProperty> GetOptionListProperties<TOwner>()
			where TOwner : ICustomPropertyManaged
		{
			return GetOptionListProperties(typeof(TOwner));
		}

		/// <summary>
		/// Gets all single-selection list custom properties that were defined by using
		/// a given type as the owner type, as well as those that were defined by using the given
		/// type's base types as the owner types.
		/// </summary>
		/// <param name="tyOwner">Any type that manages custom properties.
		/// It needs no declared single-selection list custom properties; but if none
		/// exist, this method'll return an empty list.</param>
		/// <returns>List of single-selection list custom-property definitions
		/// that were declared for the owning type given.</returns>
		public KeyedCollection<OptionListCustomProperty> GetOptionListProperties(Type tyOwner)
		{
			return new KeyedCollection<OptionListCustomProperty>(
				GetProperties(tyOwner)
				.OfType<OptionListCustomProperty>()
				.ToDictionary(
					cp => cp.Name,
					cp => cp));
		}

		/// <summary>
		/// Gets all list custom properties that were defined by using a given type
		/// as the owner type, as well as those that were defined by using the given
		/// type's base types as the owner types.
		/// </summary>
		/// <typeparam name="TOwner">Any type that manages custom properties.
		/// It needs no declared lists; but if none exist, this method'll
		/// return an empty list.</typeparam>
		/// <returns>List of list custom-property definitions that were declared for
		/// the owning type given.</returns>
		public KeyedCollection<CollectionCustomProperty> GetCollectionProperties<TOwner>()
			where TOwner : ICustomPropertyManaged
		{
			return GetCollectionProperties(typeof(TOwner));
		}

		/// <summary>
		/// Gets all list custom properties that were defined by using a given type
		/// as the owner type, as well as those that were defined by using the given
		/// type's base types as the owner types.
		/// </summary>
		/// <param name="tyOwner">Any type that manages custom properties.
		/// It needs no declared lists; but if none exist, this method'll
		/// return an empty list.</param>
		/// <returns>List of list custom-property definitions that were declared for
		/// the owning type given.</returns>
		public KeyedCollection<CollectionCustomProperty> GetCollectionProperties(Type tyOwner)
		{
			return new KeyedCollection<CollectionCustomProperty>(
				GetProperties(tyOwner)
				.OfType<CollectionCustomProperty>()
				.ToDictionary(
					cp => cp.Name,
					cp => cp));
		}

		/// <summary>
		/// Records the object in this manager's collection of managed objects.
		/// All known custom properties are added to this object's list of property values.
		/// </summary>
		/// <typeparam name="TOwner">Type of object to manage.</typeparam>
		/// <param name="ob">Object to manage.</param>
		public void AddObject<TOwner>(TOwner ob)
			where TOwner : ICustomPropertyManaged
		{
			// When an object with the same key is already managed, the earlier instance stays
			// registered. Values created below then name that earlier instance as their owner.
			if (!m_dicObjects.ContainsKey(ob.Key))
				m_dicObjects.Add(ob.Key, ob);

			// The property list comes from the object's runtime type, so a derived object also
			// receives the properties declared for its base types.
			foreach (var cp in GetProperties(ob.GetType()))
				InitialiseValue(ob, cp);
		}

		/// <summary>
		/// Records the object in this manager's collection of managed objects,
		/// and applies serialised custom-property values to it.
		/// </summary>
		/// <typeparam name="TOwner">Type of object to manage.</typeparam>
		/// <param name="ob">Object to manage.</param>
		/// <param name="cpmsReferredTo">Custom-property-managed objects that may be referred to in the serialised values.</param>
		/// <param name="strData">Serialised custom-property values for the object.</param>
		public void AddObject<TOwner>(TOwner ob, IEnumerable<ICustomPropertyManaged> cpmsReferredTo, string strData)
			where TOwner : ICustomPropertyManaged
		{
			// This overload creates no default values. A property missing from strData has no
			// value entry for this object, unlike in the parameterless overload. Values already
			// stored for the object are not cleared first.
			if (!m_dicObjects.ContainsKey(ob.Key))
				m_dicObjects.Add(ob.Key, ob);
			if (!m_dicValues.ContainsKey(ob.Key))
				m_dicValues.Add(ob.Key, new KeyedCollection<CustomValue>());

			// The serialiser resolves references among cpmsReferredTo and returns value objects
			// ready to be filed. A value already stored under the same name is replaced.
			foreach (var cv in m_ser.DeserialiseValues<TOwner>(strData, this, new TOwner[] { ob }, cpmsReferredTo))
			{
				m_dicValues[cv.OwnerObject.Key].Remove(cv.AbstractTypeProperty.Name);
				m_dicValues[cv.OwnerObject.Key].Add(cv.AbstractTypeProperty.Name, cv);
			}
		}

		/// <summary>
		/// Removes the object from this manager's collection of managed objects.
		/// </summary>
		/// <typeparam name="TOwner">Type of object being removed from management.</typeparam>
		/// <param name="ob">Object to remove from management.</param>
		public void RemoveObject<TOwner>(TOwner ob)
			where TOwner : ICustomPropertyManaged
		{
			// Removing an object that isn't managed does nothing.
			if (!m_dicObjects.ContainsKey(ob.Key))
				return;

			m_dicObjects.Remove(ob.Key);
			// The object's values go with it; they are not kept for a later AddObject.
			m_dicValues.Remove(ob.Key);
		}

		/// <summary>
		/// Removes all managed objects from this manager's control.
		/// </summary>
		public void ClearObjects()
		{
			m_dicObjects.Clear();
			m_dicValues.Clear();
		}

		/// <summary>
		/// Gets all of the known custom properties' values for the given object.
		/// </summary>
		/// <typeparam name="TOwner">Type of object in question.</typeparam>
		/// <param name="ob">Object whose values to get.</param>
		/// <returns>The object's custom-property values; an empty list if the object has none.</returns>
		public KeyedCollection<CustomValue> GetValues<TOwner>(TOwner ob)
			where TOwner : ICustomPropertyManaged
		{
			KeyedCollection<CustomValue> kc;
			// For an object that isn't managed, a fresh empty collection is returned and not
			// stored.
			if (!m_dicValues.TryGetValue(ob.Key, out kc))
				return new KeyedCollection<CustomValue>();
			return kc;
		}

		/// <summary>
		/// Gets all custom properties' simple values for the given object.
		/// </summary>
		/// <typeparam name="TOwner">Type of object in question.</typeparam>
		/// <param name="ob">Object whose values to get.</param>
		/// <returns>The object's simple custom-property values.</returns>
		public KeyedCollection<SimpleCustomValue> GetSimpleValues<TOwner>(TOwner ob)
			where TOwner : ICustomPropertyManaged
		{
			return new KeyedCollection<SimpleCustomValue>(
				GetValues(ob)
				.OfType<SimpleCustomValue>()
				.ToDictionary(
					cv => cv.AbstractTypeProperty.Name,
					cv => cv));
		}

		/// <summary>
		/// Gets all custom properties' single-selection list values for the given object.
		/// </summary>
		/// <typeparam name="TOwner">Type of object in question.</typeparam>
		/// <param name="ob">Object whose values to get.</param>
		/// <returns>The object's single-selection list custom-property values.</returns>
		public KeyedCollection<OptionListCustomValue> GetOptionListValues<TOwner>(TOwner ob)
			where TOwner : ICustomPropertyManaged
		{
			return new KeyedCollection<OptionListCustomValue>(
				GetValues(ob)
				.OfType<OptionListCustomValue>()
				.ToDictionary(
					cv => cv.AbstractTypeProperty.Name,
					cv => cv));
		}

		/// <summary>
		/// Gets all custom properties' list values for the given object.
		/// </summary>
		/// <typeparam name="TOwner">Type of object in question.</typeparam>
		/// <param name="ob">Object whose values to get.</param>
		/// <returns>The object's list custom-property values.</returns>
		public KeyedCollection<CollectionCustomValue> GetCollectionValues<TOwner>(TOwner ob)
			where TOwner : ICustomPropertyManaged
		{
			return new KeyedCollection<CollectionCustomValue>(
				GetValues(ob)
				.OfType<CollectionCustomValue>()
				.ToDictionary(
					cv => cv.AbstractTypeProperty.Name,
					cv => cv));
		}

		/// <summary>
		/// Copies all simple, single-selection list and list custom-property values from the
		/// source object to the target object, for properties with matching names (and, for simple
		/// and list values, matching value types). Use this method e.g. to prefill the values of
		/// a property dialog.
		/// </summary>
		/// <typeparam name="TOwner">Type of the objects in question.</typeparam>
		/// <param name="cpmSource">Another manager with which to prefill the values from
		/// the given 'TOwner obSource'. This parameter may be 'null'. If so, 'this'
		/// custom-property manager'll be used as the custom-property manager
		/// containing the property values of the source at 'obSource'.</param>
		/// <param name="obSource">Object whose values to copy.</param>
		/// <param name="obTarget">Object whose values to set.</param>
		/// <param name="cpmsTargetReferredTo">Custom-property-managed objects that the target's values
		/// may refer to; references in the source's values are resolved by key among these.</param>
		public void CopyValues<TOwner>(CustomPropertyManager cpmSource, TOwner obSource, TOwner obTarget,
			IEnumerable<ICustomPropertyManaged> cpmsTargetReferredTo)
			where TOwner : ICustomPropertyManaged
		{
			// With no other manager given, source and target values are both read from this
			// manager.
			if (cpmSource == null)
				cpmSource = this;

			var kcSimpleSource = cpmSource.GetSimpleValues(obSource);
			var kcSimpleTarget = this.GetSimpleValues(obTarget);
			foreach (var scvSource in kcSimpleSource)
			{
				// A value is copied only when a target property has the same name and exactly the
				// same value type. Target values with no match keep their content. A target object
				// that isn't managed has no values, so nothing is copied.
				var scvTarget = kcSimpleTarget.FirstOrDefault(scv => scv.TypeProperty.Name == scvSource.TypeProperty.Name && scv.TypeProperty.ValueType == scvSource.TypeProperty.ValueType);
				if (scvTarget != null)
				{
					var obContent = scvSource.Content;
					// References to managed objects are never copied as they are. Each one is
					// looked up by key among cpmsTargetReferredTo, which must be non-null whenever
					// such a reference is present.
					if (typeof(ICustomPropertyManaged).IsAssignableFrom(scvSource.TypeProperty.ValueType) && obContent != null)
					{
						var cpmContentSource = (ICustomPropertyManaged)obContent;
						// When no object with that key exists, FirstOrDefault gives null, so the
						// target value is cleared rather than left unchanged.
						obContent = cpmsTargetReferredTo.FirstOrDefault(cpm => cpm.Key == cpmContentSource.Key);
					}
					scvTarget.Content = obContent;
				}
			}

			var kcOptionListSource = cpmSource.GetOptionListValues(obSource);
			var kcOptionListTarget = this.GetOptionListValues(obTarget);
			foreach (var ocvSource in kcOptionListSource)
			{
				// Option-list values are matched by name only. The selected option text is passed
				// over as it is, without comparing the two option lists.
				var ocvTarget = kcOptionListTarget.FirstOrDefault(ocv => ocv.TypeProperty.Name == ocvSource.TypeProperty.Name);
				if (ocvTarget != null)
				{
					ocvTarget.Content = ocvSource.Content;
				}
			}

			var kcCollectionSource = cpmSource.GetCollectionValues(obSource);
			var kcCollectionTarget = this.GetCollectionValues(obTarget);
			foreach (var ccvSource in kcCollectionSource)
			{
				var ccvTarget = kcCollectionTarget.FirstOrDefault(ccv => ccv.TypeProperty.Name == ccvSource.TypeProperty.Name && ccv.TypeProperty.ValueType == ccvSource.TypeProperty.ValueType);
				if (ccvTarget != null)
				{
					// Each list item is resolved by key among cpmsTargetReferredTo. Items with no
					// match are dropped, so the target list can be shorter than the source. For
					// example, three source items of which one is unknown give two target items.
					if (typeof(ICustomPropertyManaged).IsAssignableFrom(ccvSource.TypeProperty.ValueType))
					{
						var lobContents = new List<ICustomPropertyManaged>();
						foreach (ICustomPropertyManaged obItemSource in ccvSource.Contents)
						{
							var cpmContent = cpmsTargetReferredTo.FirstOrDefault(cpm => cpm.Key == obItemSource.Key);
							lobContents.Add(cpmContent);
						}
						var lobContentsNonNull = lobContents.Where(cpm => cpm != null);
						ccvTarget.SetContents(lobContentsNonNull);
					}
					else
					{
						// Lists of non-reference items hand the source contents to the target's
						// SetContents.
						ccvTarget.SetContents(ccvSource.Contents);
					}
				}
			}
		}

		/// <summary>
		/// Serialises the custom-property definitions of a given owner type.
		/// </summary>
		/// <typeparam name="TOwner">Owner type whose custom-property definitions to serialise.</typeparam>
		/// <param name="bIncludeInherited">Whether to include the definitions declared for the owner type's base types.</param>
		/// <returns>String containing the serialisation of the custom-property definitions.</returns>
		public string SerialiseProperties<TOwner>(bool bIncludeInherited)
			where TOwner : ICustomPropertyManaged
		{
			return SerialiseProperties(typeof(TOwner), bIncludeInherited);
		}

		/// <summary>
		/// Serialises the custom-property definitions of a given owner type.
		/// </summary>
		/// <param name="tyOwner">Owner type whose custom-property definitions to serialise.</param>
		/// <param name="bIncludeInherited">Whether to include the definitions declared for the owner type's base types.</param>
		/// <returns>String containing the serialisation of the custom-property definitions.</returns>
		public string SerialiseProperties(Type tyOwner, bool bIncludeInherited)
		{
			IEnumerable<CustomProperty> kcProperties;
			// With inherited definitions included, the serialisation follows GetProperties order:
			// the owner type's own definitions first, then those of its base types.
			if (bIncludeInherited)
				kcProperties = GetProperties(tyOwner);
			else
				kcProperties = GetDeclaredProperties(tyOwner);

			return m_ser.SerialiseProperties(kcProperties);
		}

		/// <summary>
		/// Adds the custom-property definitions contained in the given serialisation, except those whose
		/// owner type already has a property with the same name, and initialises their values for all
		/// managed objects.
		/// </summary>
		/// <param name="strData">Serialisation of custom-property definitions.</param>
		public void DeserialiseProperties(string strData)
		{
			foreach (var cp in m_ser.DeserialiseProperties(strData))
			{
				// Properties declared on the definition's owner type, its base types or its derived
				// types count as a name clash. A clashing definition is skipped silently instead of
				// throwing, as the AddNew methods do. No value-type check is made here.
				if (!HasPropertyInHierarchy(cp.OwnerType, cp.Name))
				{
					KeyedCollection<CustomProperty> kc;
					if (!m_dicProperties.TryGetValue(cp.OwnerType, out kc))
					{
						kc = new KeyedCollection<CustomProperty>();
						m_dicProperties.Add(cp.OwnerType, kc);
					}
					kc.Add(cp.Name, cp);

					// Managed objects of the owner type get a fresh value for each added
					// definition.
					InitialiseValuesForAll(cp);
				}
			}
		}

		/// <summary>
		/// Serialise all custom-property values for a given object.
		/// A new string will be created and returned.
		/// </summary>
		/// <param name="cpmObject">Object whose latest custom-property values to serialise.</param>
		/// <returns>String containing the serialisation of the given object's custom-property values.</returns>
		public string SerialiseValues<TOwner>(TOwner cpmObject)
			where TOwner : ICustomPropertyManaged
		{
			var kcValues = this.GetValues(cpmObject);
			return m_ser.SerialiseValues(kcValues);
		}

		/// <summary>
		/// Serialise the content of a custom-property value.
		/// </summary>
		/// <param name="vtyc">Code representing the type of content given in 'obContent'.</param>
		/// <param name="obContent">Content to serialise.</param>
		/// <returns>String containing the serialisation of the given content.</returns>
		public string SerialiseContent(ValueTypeCode vtyc, object obContent)
		{
			// A separate serialiser instance is used for each call.
			var ser = new Serialiser();
			return ser.SerialiseContent(vtyc, obContent);
		}

		/// <summary>
		/// Deserialise serialised content given some serialisation.
		/// </summary>
		/// <param name="strData">Serialisation containing exactly two strings: the value-type code
		/// and a second string containing the serialised representation of the content itself,
		/// given the value-type code.</param>
		/// <param name="cpmsReferredTo">Any custom-property-managed objects referred to
		/// in the serialisation on content whose value-type code is
		/// 'ValueTypeCode.ICustomPropertyManaged'. This parameter may be omitted
		/// if no such associated content exists. Typically, you'll use the
		/// list of custom-property-managed objects referred to in a live
		/// custom-property manager's 'Objects' property.</param>
		/// <returns>Deserialised value.</returns>
		public object DeserialiseContent(string strData, IEnumerable<ICustomPropertyManaged> cpmsReferredTo = null)
		{
			var ser = new Serialiser();
			return ser.DeserialiseContent(strData, cpmsReferredTo);
		}

		/// <summary>
		/// Nullable and non-nullable forms map to the same code. SupportedValueTypeCodes therefore
		/// yields 45 entries but only 25 distinct codes; Boolean, for instance, appears twice.
		/// </summary>
		internal static ValueTypeCode GetValueTypeCode(Type ty)
		{
			if (ty == typeof(bool) || ty == typeof(bool?)) return ValueTypeCode.Boolean;
			if (ty == typeof(byte) || ty == typeof(byte?)) return ValueTypeCode.Byte;
			if (ty == typeof(sbyte) || ty == typeof(sbyte?)) return ValueTypeCode.SByte;
			if (ty == typeof(short) || ty == typeof(short?)) return ValueTypeCode.Int16;
			if (ty == typeof(ushort) || ty == typeof(ushort?)) return ValueTypeCode.UInt16;
			if (ty == typeof(int) || ty == typeof(int?)) return ValueTypeCode.Int32;
			if (ty == typeof(uint) || ty == typeof(uint?)) return ValueTypeCode.UInt32;
			if (ty == typeof(long) || ty == typeof(long?)) return ValueTypeCode.Int64;
			if (ty == typeof(ulong) || ty == typeof(ulong?)) return ValueTypeCode.UInt64;
			if (ty == typeof(decimal) || ty == typeof(decimal?)) return ValueTypeCode.Decimal;
			if (ty == typeof(float) || ty == typeof(float?)) return ValueTypeCode.Single;
			if (ty == typeof(double) || ty == typeof(double?)) return ValueTypeCode.Double;
			if (ty == typeof(DateTime) || ty == typeof(DateTime?)) return ValueTypeCode.DateTime;
			if (ty == typeof(DateTimeOffset) || ty == typeof(DateTimeOffset?)) return ValueTypeCode.DateTimeOffset;
			if (ty == typeof(TimeSpan) || ty == typeof(TimeSpan?)) return ValueTypeCode.TimeSpan;
			if (ty == typeof(char) || ty == typeof(char?)) return ValueTypeCode.Char;
			if (ty == typeof(string)) return ValueTypeCode.String;
			// This test also matches typeof(Enum) itself. It runs before the nullable test so that
			// plain enums are handled without unwrapping.
			if (typeof(Enum).IsAssignableFrom(ty)) return ValueTypeCode.Enum;
			var tyUnderlying = Nullable.GetUnderlyingType(ty);
			// For a non-nullable type the underlying type is null, and IsAssignableFrom(null) is
			// false, so only nullable enums reach this return.
			if (typeof(Enum).IsAssignableFrom(tyUnderlying)) return ValueTypeCode.Enum;
			if (ty == typeof(Guid) || ty == typeof(Guid?)) return ValueTypeCode.Guid;
			if (ty == typeof(Uri)) return ValueTypeCode.Uri;
			if (ty == typeof(TriValue) || ty == typeof(TriValue?)) return ValueTypeCode.TriValue;
			if (ty == typeof(ByteList)) return ValueTypeCode.ByteList;
			if (ty == typeof(FuzzyDateTime) || ty == typeof(FuzzyDateTime?)) return ValueTypeCode.FuzzyDateTime;
			if (ty == typeof(FuzzyTimeSpan) || ty == typeof(FuzzyTimeSpan?)) return ValueTypeCode.FuzzyTimeSpan;
			// Any class implementing the interface maps here, as does the interface type itself.
			// It is tested last, after all fixed types.
			if (typeof(ICustomPropertyManaged).IsAssignableFrom(ty)) return ValueTypeCode.ICustomPropertyManaged;

			// Any type not listed above fails here, including nullable forms of types not named in
			// this method.
			throw new ArgumentOutOfRangeException("ty");
		}

		/// <summary>
		/// Ensures that a given type is supported by the custom-properties manager for custom-property values.
		/// </summary>
		/// <param name="tyValue">Value type to check.</param>
		/// <param name="bAllowNullables">Whether nullable value types are allowed.</param>
		internal static void EnsurePropertyTypeIsSupported(Type tyValue, bool bAllowNullables)
		{
			// Nullable types are rejected first when they are not allowed, even if they appear in
			// the supported list.
			if (!bAllowNullables && Nullable.GetUnderlyingType(tyValue) != null)
				throw new InvalidOperationException("Nullable property type " + GetTypeNameForDisplay(tyValue) + " is not supported.");

			// Exact membership covers the listed types and their nullable forms, but no concrete
			// enum or managed type.
			if (SupportedValueTypes.Contains(tyValue))
				return;

			// Concrete enum types are accepted here, because the list contains only the Enum base
			// type.
			if (typeof(Enum).IsAssignableFrom(tyValue))
				return;

			// Nullable enums pass here, but only when nullables are allowed, since the first check
			// has already rejected them otherwise.
			var tyNullableUnderlying = Nullable.GetUnderlyingType(tyValue);
			if (tyNullableUnderlying != null && typeof(Enum).IsAssignableFrom(tyNullableUnderlying))
				return;

			// Any implementer of the managed-object interface is accepted as a value type.
			if (typeof(ICustomPropertyManaged).IsAssignableFrom(tyValue))
				return;

			throw new InvalidOperationException("Property type " + GetTypeNameForDisplay(tyValue) + " is not supported.");
		}

		/// <summary>
		/// Gets the display name of a given supported type.
		/// </summary>
		/// <param name="ty">Type whose display name to get.</param>
		/// <returns>The simple type name, or the qualified one if some actual supported types share a simple name.</returns>
		public static string GetTypeNameForDisplay(Type ty)
		{
			// The flag is computed lazily and is shared by every manager, because it is static. It
			// is true when two or more actual supported types share a simple name. After computing
			// it, the call recurses once; the flag is then non-null, so the recursion always ends
			// in one of the two branches below.
			if (ms_bqUseQualifiedNamesForDisplay == null)
			{
				var l = ActualSupportedValueTypes.Select(tySelect => GetTypeNameForDisplay_Simple(tySelect));
				// If two public enums in different namespaces are both named Color, the list holds
				// "Color" twice. Distinct then yields fewer names than the full list, so every
				// display name falls back to the qualified form.
				ms_bqUseQualifiedNamesForDisplay = l.Distinct().Count() < l.Count();
				return GetTypeNameForDisplay(ty);
			}
			else if (ms_bqUseQualifiedNamesForDisplay == true)
			{
				return GetTypeNameForDisplay_Qualified(ty);
			}
			else
				return GetTypeNameForDisplay_Simple(ty);
		}

		private static string GetTypeNameForDisplay_Simple(Type ty)
		{
			return ty.Name;
		}

		private static string GetTypeNameForDisplay_Qualified(Type ty)
		{
			// Platform and Eldevia.Basics types keep their short names even in qualified mode.
			// Every other type shows its full name, so colliding application types can be told
			// apart.
			if (ty.Namespace == "System" || ty.Namespace.StartsWith("System."))
				return ty.Name;
			else if (ty.Namespace.StartsWith("Eldevia.Basics."))
				return ty.Name;

			return ty.FullName;
		}

		void InitialiseValuesForAll(CustomProperty cp)
		{
			// Values are created for every managed object whose runtime type is the owner type or
			// derives from it. The key list is snapshotted because m_dicValues is changed inside
			// the loop.
			foreach (var strObjectKey in m_dicObjects.Where(kvp => cp.OwnerType.IsAssignableFrom(kvp.Value.GetType())).Select(kvp => kvp.Key).ToList())
			{
				KeyedCollection<CustomValue> kc;
				if (!m_dicValues.TryGetValue(strObjectKey, out kc))
				{
					kc = new KeyedCollection<CustomValue>();
					m_dicValues.Add(strObjectKey, kc);
				}

				// Any value already stored under this name is discarded first, so a newly defined
				// property always starts every object from a fresh value. AddObject behaves
				// differently: it keeps values that already exist.
				kc.Remove(cp.Name);
				InitialiseValueImpl(strObjectKey, cp);
			}
		}

		/// <summary>
		/// The value collection must exist before InitialiseValueImpl runs, because that method
		/// indexes m_dicValues directly.
		/// </summary>
		void InitialiseValue<TOwner>(TOwner ob, CustomProperty cp)
			where TOwner : ICustomPropertyManaged
		{
			if (!m_dicValues.ContainsKey(ob.Key))
				m_dicValues.Add(ob.Key, new KeyedCollection<CustomValue>());
			InitialiseValueImpl(ob.Key, cp);
		}

		void InitialiseValueImpl(string strObjectKey, CustomProperty cp)
		{
			// An existing value is never overwritten here. Calling AddObject again for the same
			// object therefore keeps its current values.
			if (m_dicValues[strObjectKey].Contains(cp.Name))
				return;

			// The object must already be managed; otherwise the dictionary indexer throws. The
			// value's owner is the instance registered under this key, not necessarily the
			// instance passed to AddObject.
			var ob = m_dicObjects[strObjectKey];
			CustomValue cv;
			var scp = cp as SimpleCustomProperty;
			if (scp != null)
				cv = new SimpleCustomValue(ob, scp);
			else if (cp is OptionListCustomProperty olcp)
				cv = new OptionListCustomValue(ob, olcp);
			else if (cp is CollectionCustomProperty ccp)
				cv = new CollectionCustomValue(ob, ccp);
			else
				throw new ArgumentOutOfRangeException("cp");

			m_dicValues[strObjectKey].Add(cp.Name, cv);
		}

		/// <summary>
		/// Whether the owner type, one of its base types or one of its derived types declares a
		/// property with this name.
		/// </summary>
		private bool HasPropertyInHierarchy(Type tyOwner, string strName)
		{
			return GetProperties(tyOwner).Contains(strName)
				|| m_dicProperties.Any(kvp => kvp.Key.IsSubclassOf(tyOwner) && kvp.Value.Contains(strName));
		}

		void DeleteValue(string strObjectKey, CustomProperty cp)
		{
			// The object key must have a value collection; otherwise the indexer throws.
			m_dicValues[strObjectKey].Remove(cp.Name);
		}

		/// <summary>
		/// Definitions are stored under the type they were declared for, not under derived types.
		/// Inherited definitions are gathered at lookup by GetProperties.
		/// </summary>
		readonly Dictionary<Type, KeyedCollection<CustomProperty>> m_dicProperties = new Dictionary<Type, KeyedCollection<CustomProperty>>();
		/// <summary>
		/// Each object's values are keyed by property name, so an object holds at most one value
		/// per name, whichever type declared it.
		/// </summary>
		readonly Dictionary<string, KeyedCollection<CustomValue>> m_dicValues = new Dictionary<string, KeyedCollection<CustomValue>>();
		/// <summary>
		/// Objects are keyed by their Key. m_dicValues uses the same keys, and RemoveObject and
		/// ClearObjects always clear both together.
		/// </summary>
		readonly Dictionary<string, ICustomPropertyManaged> m_dicObjects = new Dictionary<string, ICustomPropertyManaged>();
		readonly Serialiser m_ser;
		/// <summary>
		/// Null means the collision test must be rerun; the AddNew methods and DeleteProperty reset
		/// it.
		/// </summary>
		static bool? ms_bqUseQualifiedNamesForDisplay = null;
	}
}
