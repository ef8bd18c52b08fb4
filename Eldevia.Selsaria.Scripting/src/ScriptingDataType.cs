namespace Eldevia.Selsaria.Scripting
{
    /// <summary>
    /// Describes the set of editorial objects and types that are defined by the Selsaria Language.
    /// </summary>
    public enum ScriptingDataType
    {
        /// <summary>
        /// An object of an unrecognized object type
        /// </summary>
        Unknown                                 =  0,
        /// <summary>
        /// An object of type <see cref="Boolean"/>
        /// </summary>
        Boolean                                 =  1,
        /// <summary>
        /// An object of type <see cref="double"/>
        /// </summary>
        Number                                  =  2,
        /// <summary>
        /// An object of type <see cref="DateTime"/>
        /// </summary>
        Time                                    =  3,
        /// <summary>
        /// An object of type <see cref="string"/>
        /// </summary>
        Text                                    =  4,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.DataTypes.Identifier"/>
        /// </summary>
        Identifier                              =  5,
        /// <summary>
        /// An object of type <see cref="Enum"/>
        /// </summary>
        Enum                                    =  6,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.DataTypes.Version"/>
        /// </summary>
        Version                                 =  7,
        /// <summary>
        /// An object of type <see cref="Guid"/>
        /// </summary>
        Guid                                    =  8,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.DataTypes.Model"/>
        /// </summary>
        Model                                   =  9,
        /// <summary>
        /// An object of type <see cref="Language"/>
        /// </summary>
        Language                                = 10,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.DataTypes.Tag"/>
        /// </summary>
        Tag                                     = 11,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.TypeModel"/>
        /// </summary>
        TypeModel                               = 12,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.SimpleDataType"/>
        /// </summary>
        SimpleDataType                          = 13,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.Package"/>
        /// </summary>
        Package                                 = 14,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.EnumeratedType"/>
        /// </summary>
        EnumeratedType                          = 15,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.EnumeratedItem"/>
        /// </summary>
        EnumeratedItem                          = 16,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.Class"/>
        /// </summary>
        Class                                   = 17,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.Generalization"/>
        /// </summary>
        Generalization                          = 18,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.Property"/>
        /// </summary>
        Property                                = 19,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.Attribute"/>
        /// </summary>
        Attribute                               = 20,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.SemiAssociation"/>
        /// </summary>
        SemiAssociation                         = 21,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.Association"/>
        /// </summary>
        Association                             = 22,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.InstanceModel"/>
        /// </summary>
        InstanceModel                           = 23,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.Object"/>
        /// </summary>
        Object                                  = 24,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.ValueSet"/>
        /// </summary>
        ValueSet                                = 25,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.Value"/>
        /// </summary>
        Value                                   = 26,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.ReferenceSet"/>
        /// </summary>
        ReferenceSet                            = 27,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.Reference"/>
        /// </summary>
        Reference                               = 28,
        /// <summary>
        /// An object of type <see cref="Eldevia.Selsaria.ModellingEngine.Link"/>
        /// </summary>
        Link                                    = 29,
    }
}
