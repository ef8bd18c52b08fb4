/*
 * Tests the custom property manager, which attaches named, typed properties to registered object
 * types and keeps a value for each property on each registered object. Properties come in three
 * kinds, simple, option list and collection, each reached through its own typed accessors for
 * properties and values. Doc and Letter form a small type hierarchy keyed by a string, and Mood
 * supplies an enum value type. The round-trip tests serialise properties and values to separate
 * strings and then rebuild them in a second manager. The properties go in first, then each object
 * with its values and with the objects its references may point at.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eldevia.CustomProperties.Engine;
using Xunit;

namespace Eldevia.Tests.P004
{
    /// <summary>
    /// A minimal managed object: a string key and a display text built from it.
    /// </summary>
    public class Doc : ICustomPropertyManaged
    {
        public Doc(string key) { Key = key; }
        public string Key { get; }
        public string DisplayText => "Doc " + Key;
    }

    /// <summary>
    /// Derives from Doc so the tests can check how property names and values are shared along a
    /// type hierarchy.
    /// </summary>
    public class Letter : Doc
    {
        public Letter(string key) : base(key) { }
    }

    public enum Mood { Calm, Angry }

    public class CustomPropertiesTests
    {
        // Jobs: the three kinds of property and their values, through the manager

        [Fact]
        public void SimplePropertyGivesEveryObjectATypedValue()
        {
            var man = new CustomPropertyManager();
            var d = new Doc("d1");
            man.AddObject(d);
            var scp = man.AddNewSimpleProperty<Doc, int>("Pages");
            var scv = man.GetSimpleValues(d)["Pages"];
            // A new Int32 property gives an already registered object the boxed default 0 before
            // anything is assigned.
            Assert.Equal((CustomPropertyKind.Simple, ValueTypeCode.Int32, (object)0), (scp.Kind, scp.TypeCode, scv.Content));
            scv.Content = 12;
            Assert.Equal(12, scv.GetContentAs<int>());
            Assert.Equal("12", scv.ContentForString);
        }

        [Fact]
        public void OptionListValueTakesOnlyItsOptions()
        {
            var man = new CustomPropertyManager();
            var d = new Doc("d1");
            man.AddObject(d);
            var olcp = man.AddNewOptionListProperty<Doc>("Colour", new[] { "Red", "Blue" });
            var ocv = man.GetOptionListValues(d)["Colour"];
            ocv.Content = "Blue";
            // Green is not an option yet, so the assignment is ignored without an exception and
            // Blue stays. After AddOption, the same assignment is accepted.
            ocv.Content = "Green";
            Assert.Equal("Blue", ocv.Content);
            olcp.AddOption("Green");
            ocv.Content = "Green";
            Assert.Equal((CustomPropertyKind.OptionList, "Green"), (olcp.Kind, ocv.Content));
        }

        [Fact]
        public void CollectionValueHoldsItems()
        {
            var man = new CustomPropertyManager();
            var d = new Doc("d1");
            man.AddObject(d);
            var ccp = man.AddNewCollectionProperty<Doc, string>("Tags", "Tag");
            var ccv = man.GetCollectionValues(d)["Tags"];
            // Items added through the typed view appear in Contents in the order they were added.
            // SetContentFromObject then replaces them all, leaving only c.
            ccv.GetContentsAs<string>().Add("a", "b");
            Assert.Equal(new[] { "a", "b" }, ccv.Contents.Cast<string>());
            ccv.SetContentFromObject(new[] { "c" });
            Assert.Equal((CustomPropertyKind.Collection, "c"), (ccp.Kind, ccv.ContentForString));
            Assert.True(ccv.ContentEquals(new[] { "c", "c" }));
        }

        [Fact]
        public void EditingAndDeletingProperties()
        {
            var man = new CustomPropertyManager();
            var d = new Doc("d1");
            man.AddObject(d);
            man.AddNewSimpleProperty<Doc, string>("B");
            var a = man.AddNewSimpleProperty<Doc, string>("A");
            // A was added after B, so moving it up puts it first. Moving it down again and then
            // sorting restores name order.
            man.MovePropertyUp(a);
            Assert.Equal(new[] { "A", "B" }, man.GetProperties<Doc>().Select(cp => cp.Name));
            man.MovePropertyDown(a);
            man.SortProperties<Doc>();
            Assert.Equal(new[] { "A", "B" }, man.GetProperties<Doc>().Select(cp => cp.Name));

            // Deleting a property also removes its value from the object. Once all properties are
            // gone, deleting a name that no longer exists throws.
            man.DeleteProperty<Doc>("A");
            Assert.Equal(new[] { "B" }, man.GetValues(d).Select(cv => cv.AbstractTypeProperty.Name));
            man.DeleteAllProperties<Doc>();
            Assert.Empty(man.GetValues(d));
            Assert.Throws<InvalidOperationException>(() => man.DeleteProperty<Doc>("B"));
        }

        [Fact]
        public void PropertiesAndValuesAreSavedAndLoaded()
        {
            var man = new CustomPropertyManager();
            Doc d = new Doc("d1"), other = new Doc("d2");
            man.AddObject(d);
            man.AddObject(other);
            man.AddNewSimpleProperty<Doc, int?>("Pages").Description = "page count";
            man.AddNewSimpleProperty<Doc, Mood>("Mood");
            man.AddNewSimpleProperty<Doc, Doc>("Reply");
            man.AddNewOptionListProperty<Doc>("Colour", new[] { "Red", "Blue" });
            man.AddNewCollectionProperty<Doc, int>("Years", "Year").MaximumCount = 5;
            man.GetSimpleValues(d)["Pages"].Content = 7;
            man.GetSimpleValues(d)["Mood"].Content = Mood.Angry;
            man.GetSimpleValues(d)["Reply"].Content = other;
            man.GetOptionListValues(d)["Colour"].Content = "Red";
            man.GetCollectionValues(d)["Years"].SetContentFromObject(new[] { 1999, 2001 });

            // Properties and values go to separate strings. The second manager must take the
            // properties before the object is added with its value string.
            string strProps = man.SerialiseProperties<Doc>(false), strValues = man.SerialiseValues(d);
            var man2 = new CustomPropertyManager();
            man2.DeserialiseProperties(strProps);
            Doc d_ = new Doc("d1"), other_ = new Doc("d2");
            // The value string refers to Reply's target so that it resolves to other_, the new
            // object that shares the key d2 with the original, rather than to the original
            // instance.
            man2.AddObject(d_, new[] { other_ }, strValues);

            var pages = man2.GetSimpleProperties<Doc>()["Pages"];
            // The nullable value type, the description, the maximum count and the option order all
            // survive the round trip.
            Assert.Equal((typeof(int?), "page count"), (pages.ValueType, pages.Description));
            Assert.Equal(5, man2.GetCollectionProperties<Doc>()["Years"].MaximumCount);
            Assert.Equal(new[] { "Red", "Blue" }, man2.GetOptionListProperties<Doc>()["Colour"].Options);
            var vals = man2.GetSimpleValues(d_);
            Assert.Equal(new object[] { 7, Mood.Angry, other_ }, new[] { vals["Pages"].Content, vals["Mood"].Content, vals["Reply"].Content });
            Assert.Equal("Red", man2.GetOptionListValues(d_)["Colour"].Content);
            Assert.Equal(new[] { 1999, 2001 }, man2.GetCollectionValues(d_)["Years"].GetContentsAs<int>());
        }

        [Fact]
        public void DatesDecimalsAndDateLikeTextAreLoadedUnchanged()
        {
            var man = new CustomPropertyManager();
            var d = new Doc("d1");
            man.AddObject(d);
            man.AddNewSimpleProperty<Doc, DateTime>("When");
            man.AddNewSimpleProperty<Doc, decimal>("Amount");
            man.AddNewSimpleProperty<Doc, string>("Note");
            // A UTC time with milliseconds, a decimal with more digits than a double holds, and
            // text that looks like a date show that loading loses no precision, keeps the kind and
            // leaves text as text.
            var when = new DateTime(2020, 1, 2, 3, 4, 5, 678, DateTimeKind.Utc);
            man.GetSimpleValues(d)["When"].Content = when;
            man.GetSimpleValues(d)["Amount"].Content = 1.2345678901234567890123m;
            man.GetSimpleValues(d)["Note"].Content = "2020-01-02T03:04:05";

            string strProps = man.SerialiseProperties<Doc>(false), strValues = man.SerialiseValues(d);
            var man2 = new CustomPropertyManager();
            man2.DeserialiseProperties(strProps);
            Doc d_ = new Doc("d1");
            man2.AddObject(d_, new Doc[0], strValues);

            var vals = man2.GetSimpleValues(d_);
            Assert.Equal((when, DateTimeKind.Utc), ((DateTime)vals["When"].Content, ((DateTime)vals["When"].Content).Kind));
            Assert.Equal(1.2345678901234567890123m, vals["Amount"].Content);
            Assert.Equal("2020-01-02T03:04:05", vals["Note"].Content);
        }

        [Fact]
        public void ContentIsSerialisedOnItsOwn()
        {
            var man = new CustomPropertyManager();
            var d = new Doc("d1");
            var uri = new Uri("http://example.org/a");
            // Each content value serialises on its own together with its type code. A managed
            // object reference needs candidate objects to resolve against, an Int32 null comes
            // back as null, and a hand-made string is refused with SerialisationException.
            Assert.Equal(uri, man.DeserialiseContent(man.SerialiseContent(ValueTypeCode.Uri, uri)));
            Assert.Equal(d, man.DeserialiseContent(man.SerialiseContent(ValueTypeCode.ICustomPropertyManaged, d), new[] { d }));
            Assert.Equal(Mood.Calm, man.DeserialiseContent(man.SerialiseContent(ValueTypeCode.Enum, Mood.Calm)));
            Assert.Null(man.DeserialiseContent(man.SerialiseContent(ValueTypeCode.Int32, null)));
            Assert.Throws<SerialisationException>(() => man.DeserialiseContent("1|Int32|42"));
        }

        [Fact]
        public void CopyValuesResolvesReferencesInTheTarget()
        {
            var man = new CustomPropertyManager();
            var master = new CustomPropertyManager();
            Doc d = new Doc("d1"), m = new Doc("d1"), refM = new Doc("r"), refD = new Doc("r");
            man.AddObject(d);
            master.AddObject(m);
            foreach (var cpm in new[] { man, master })
            {
                cpm.AddNewSimpleProperty<Doc, Doc>("Reply");
                cpm.AddNewSimpleProperty<Doc, string>("Title");
            }
            master.GetSimpleValues(m)["Reply"].Content = refM;
            master.GetSimpleValues(m)["Title"].Content = "T";
            // refM and refD share the key r, and the copied Reply is refD itself, so references
            // are matched among the objects supplied for the target. Plain text copies unchanged.
            man.CopyValues(master, m, d, new[] { refD });
            Assert.Same(refD, man.GetSimpleValues(d)["Reply"].Content);
            Assert.Equal("T", man.GetSimpleValues(d)["Title"].Content);
        }

        // Rules and error paths

        [Fact]
        public void ValuesAreCheckedByType()
        {
            var man = new CustomPropertyManager();
            var d = new Doc("d1");
            man.AddObject(d);
            man.AddNewSimpleProperty<Doc, int>("Count");
            man.AddNewSimpleProperty<Doc, int?>("Maybe");
            var vals = man.GetSimpleValues(d);
            // Contents must fit the property type: text is refused for an int, null fits only the
            // nullable property, and reading an int as a string throws.
            Assert.Throws<InvalidOperationException>(() => vals["Count"].Content = "3");
            Assert.Throws<InvalidOperationException>(() => vals["Count"].Content = null);
            vals["Maybe"].Content = null;
            Assert.Null(vals["Maybe"].Content);
            Assert.Throws<InvalidOperationException>(() => vals["Count"].GetContentAs<string>());
        }

        [Fact]
        public void NamesAreUniqueAlongTheTypeHierarchy()
        {
            var man = new CustomPropertyManager();
            var l = new Letter("l1");
            man.AddNewSimpleProperty<Doc, string>("Title");
            man.AddObject(l);
            // Title already exists on the base type, so a Letter property of that name is refused.
            // Stamps is new, so a Letter then sees both properties, with only Stamps declared on
            // Letter itself.
            Assert.Throws<InvalidOperationException>(() => man.AddNewSimpleProperty<Letter, int>("Title"));
            man.AddNewSimpleProperty<Letter, int>("Stamps");
            Assert.Equal(new[] { "Title", "Stamps" }, man.GetValues(l).Select(cv => cv.AbstractTypeProperty.Name).OrderByDescending(s => s));
            Assert.Single(man.GetDeclaredProperties<Letter>());
            Assert.Equal(2, man.GetProperties<Letter>().Count);
        }

        [Fact]
        public void BaseTypeCannotTakeANameADerivedTypeUses()
        {
            var man = new CustomPropertyManager();
            var l = new Letter("l1");
            man.AddObject(l);
            man.AddNewSimpleProperty<Letter, int>("Stamps");
            man.GetSimpleValues(l)["Stamps"].Content = 3;
            // The check also runs the other way. Letter already uses Stamps, so the base type
            // cannot add it, and the existing value of 3 is left alone.
            Assert.Throws<InvalidOperationException>(() => man.AddNewSimpleProperty<Doc, string>("Stamps"));
            Assert.Equal(3, man.GetSimpleValues(l)["Stamps"].Content);
        }

        [Fact]
        public void UnsupportedTypesAreRefused()
        {
            var man = new CustomPropertyManager();
            // List<int> is not accepted as a simple value type, and nullable items are not
            // accepted in a collection. A minimum above the maximum of 3 is out of range.
            Assert.Throws<InvalidOperationException>(() => man.AddNewSimpleProperty<Doc, List<int>>("L"));
            Assert.Throws<InvalidOperationException>(() => man.AddNewCollectionProperty<Doc, int?>("C", "c"));
            var ccp = man.AddNewCollectionProperty<Doc, int>("C", "c");
            ccp.MaximumCount = 3;
            Assert.Throws<ArgumentOutOfRangeException>(() => ccp.MinimumCount = 4);
        }

        [Fact]
        public void TypeCodesFollowTheValueType()
        {
            var man = new CustomPropertyManager();
            // A nullable wrapper maps to the code of its underlying type. A managed type such as
            // Letter maps to Entity, and Uri maps to Url.
            Assert.Equal(ValueTypeCode.Int32, man.AddNewSimpleProperty<Doc, int?>("A").TypeCode);
            Assert.Equal(ValueTypeCode.Enum, man.AddNewSimpleProperty<Doc, Mood?>("B").TypeCode);
            Assert.Equal(ValueTypeCode.Entity, man.AddNewSimpleProperty<Doc, Letter>("C").TypeCode);
            Assert.Equal(ValueTypeCode.Url, man.AddNewSimpleProperty<Doc, Uri>("D").TypeCode);
        }

        [Fact]
        public void ComparingContents()
        {
            var man = new CustomPropertyManager();
            var d = new Doc("d1");
            man.AddObject(d);
            man.AddNewSimpleProperty<Doc, int?>("N");
            man.AddNewSimpleProperty<Doc, Guid>("G");
            var vals = man.GetSimpleValues(d);
            // An unset nullable value ranks below 1, and once set to 5 it ranks above 3. The
            // argument must be of the content's own type, so a long is refused, and Guid content
            // refuses comparison altogether.
            Assert.True(vals["N"].ContentCompareTo(1) < 0);
            vals["N"].Content = 5;
            Assert.True(vals["N"].ContentCompareTo(3) > 0);
            Assert.Throws<InvalidOperationException>(() => vals["N"].ContentCompareTo(3L));
            Assert.Throws<InvalidOperationException>(() => vals["G"].ContentCompareTo(Guid.Empty));
        }
    }
}
