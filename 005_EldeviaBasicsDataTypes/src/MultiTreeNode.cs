namespace Eldevia.Basics.DataTypes {
    }
