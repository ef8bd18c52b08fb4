using System;
using System.Windows.Forms;

namespace Eldevia.Selsaria.ModelDesigner
{
  /// <summary>
  /// The kinds of tree nodes, to distinguish them.
  /// </summary>
  internal enum TreeNodeKind : int
  {
    /// <summary>
    /// The values fall into ranges: Container and its kinds in the 1000s, ModelElement and its
    /// kinds in the 10000s, and the rest from 15031 upward.
    /// </summary>
    Actionless = 0,

    Container = 1000,
    PackageContainer = 1011,
    EnumeratedTypeContainer = 1021,
    EnumeratedItemContainer = 1022,
    ClassContainer = 1031,
    GeneralizationContainer = 1041,
    PropertyContainer = 1051,
    AttributeContainer = 1052,
    SemiAssociationContainer = 1053,
    AssociationContainer = 1061,

    ModelElement = 10000,
    Package = 10011,
    EnumeratedType = 10021,
    EnumeratedItem = 10022,
    Class = 10031,
    Generalization = 10041,
    Property = 10051,
    Attribute = 10061,
    SemiAssociation = 10071,
    Association = 10091,

    Object = 15031,
    ValueSet = 15061,
    Value = 15062,
    ReferenceSet = 15071,
    Reference = 15072,
  }

  /// <summary>
  /// Whether an action should create a new object or redefine one.
  /// </summary>
  internal enum CreateMode : int
  {
    /// <summary>
    /// Unknown is 0, so an unassigned CreateMode field holds Unknown.
    /// </summary>
    Unknown = 0x0000,
    AddNew = 0x0001,
    Redefine = 0x0002,
  }

  /// <summary>
  /// Whether an action should delete a model part or actually do something else.
  /// </summary>
  internal enum DeleteMode : int
  {
    /// <summary>
    /// Unknown is 0, so an unassigned DeleteMode field holds Unknown.
    /// </summary>
    Unknown = 0x0000,
    Delete = 0x0001,
    Move = 0x0002,
    Implement = 0x0003,
  }

  /// <summary>
  /// The different ways to show the instance model in the designer app.
  /// </summary>
  [Serializable()]
  internal enum InstanceModelShowMode : int
  {
    /// <summary>
    /// This enum shares its names and values 0 to 2 with TypeModelShowMode.
    /// </summary>
    Alphabetically = 0,
    ByPackage = 1,
    SpecializationStructure = 2,
  }

  /// <summary>
  /// The different ways to show the type model in the designer app.
  /// </summary>
  [Serializable()]
  internal enum TypeModelShowMode : int
  {
    Alphabetically = 0,
    ByPackage = 1,
    SpecializationStructure = 2
  }

  /// <summary>
  /// Handler type for events that need to return a model self.
  /// </summary>
  internal delegate void ModelSelfEventHandler(object sender, ModelSelfEventArgs e);

  /// <summary>
  /// Handler type for events that need to return a model part.
  /// </summary>
  internal delegate void ModelPartEventHandler(object sender, ModelPartEventArgs e);

  /// <summary>
  /// Handler type for events that need to return multiple model parts.
  /// </summary>
  internal delegate void ModelPartsNEventHandler(object sender, ModelPartsNEventArgs e);
}

namespace Eldevia.Selsaria.ModelDesigner.Controls
{
  internal enum Mode : int
  {
    /// <summary>
    /// Base64 is 0, so it is the value of an unassigned Mode field.
    /// </summary>
    Base64 = 0,
    Bytes = 1
  }
}
