/*
 * Collection of features that adds nothing to its generic base.
 */
using Eldevia.Basics.DataTypes;

namespace Eldevia.Selsaria.ModellingEngine
{
  public class FeatureCollection:TypeModelElementCollectionBase<Feature>
  {
    //Constructors
    public FeatureCollection()
    {
    }
  }
}
