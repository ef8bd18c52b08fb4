using System;
using Eldevia.Selsaria.ModellingEngine;
using Eldevia.Selsaria.DataTypes;

namespace Eldevia.Selsaria.Scripting
{
    /// <summary>
    /// Implements a scripting variable representation. Contains the name of the variable, its current value, its scripting
    /// data type, and optionally an EnumeratedType item type (only for variables of scripting data type kind 'Enum'), or
    /// a Class object type (only for variables of scripting data type kind 'Object').
    /// </summary>
    public class Variable
    {
        internal Variable(string strName, DataTypeInfo datyi, EnumeratedType etySub, Class clSub, object oValue)
        {
            Name = strName;
            DataType = datyi;
            EnumItemType = etySub;
            ObjectType = clSub;
            Value = oValue;
        }

        public override string ToString()
        {
            // Renders as e.g. "%x: Number = 5"; a null Value leaves the text after "= " empty.
            return "%" + Name + ": " + TypeName + " = " + Value?.ToString();
        }

        /// <summary>
        /// Two variables are equal by Name alone, compared case-sensitively; type and value are
        /// ignored, and a null Name throws.
        /// </summary>
        public bool Equals(Variable va)
        {
            if (va is null)
                return false;
            if (this == va)
                return true;
            return Name.Equals(va.Name);
        }

        public string Name { get; }

        public DataTypeInfo DataType { get; }

        public EnumeratedType EnumItemType { get; internal set; }

        public Class ObjectType { get; internal set; }

        public string TypeName => DataType.ToString() + (SubTypeName == string.Empty ? string.Empty : " (" + SubTypeName + ")");

        internal string SubTypeName
        {
            get
            {
                // The enum item type wins if both subtypes are set; empty means no subtype, which
                // TypeName then omits.
                if (EnumItemType != null)
                    return EnumItemType.FullName;
                else if (ObjectType != null)
                    return ObjectType.FullName;
                else
                    return string.Empty;
            }
        }

        public object Value { get; internal set; }
    }
}
