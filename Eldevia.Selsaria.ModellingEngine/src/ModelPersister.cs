using System.Collections.Generic;

namespace Eldevia.Selsaria.ModellingEngine;

/// <summary>
/// <para>Encapsulates loading and saving operations for a model.</para>
/// </summary>
public abstract class ModelPersister
{
  protected ModelPersister(string strMediaSpecification)
    : this(null, strMediaSpecification)
  {
  }

  /// <summary>
  /// Linking back through Model.Persister ties the model and this persister together from the
  /// start.
  /// </summary>
  protected ModelPersister(Model mo, string strMediaSpecification)
  {
    Model = mo;
    MediaSpecification = strMediaSpecification;
    if (Model != null)
      Model.Persister = this;
  }

  /// <summary>
  /// <para>Loads-on-demand objects with the specified identifiers from the media.</para>
  /// </summary>
  /// <param name="isIds">The identifiers of objects to load from the media.</param>
  public abstract bool EnsureLoadObjects(IEnumerable<int> isIds);

  /// <summary>
  /// <para>Gets the media specification for the persister.</para>
  /// </summary>
  public string MediaSpecification { get; private set; }

  /// <summary>
  /// <para>Gets the model associated to this persister.</para>
  /// </summary>
  public Model Model { get; private set; }

  /// <summary>
  /// <para>Loads the model for this persister.</para>
  /// </summary>
  /// <returns>The loaded type model.</returns>
  public TypeModel LoadTypeModel()
  {
    // The loaded model replaces any model given to the constructor, and links back to this
    // persister before it is returned.
    TypeModel tmResult = LoadTypeModelImpl();
    
    tmResult.Persister = this;
    Model = tmResult;

    return tmResult;
  }

  /// <summary>
  /// <para>Loads the model for this persister.</para>
  /// </summary>
  /// <returns>The loaded instance model.</returns>
  public InstanceModel LoadInstanceModel()
  {
    // Follows the same order as LoadTypeModel, so the instance model knows its persister before
    // anyone else sees it.
    InstanceModel imResult = LoadInstanceModelImpl();
    
    imResult.Persister = this;
    Model = imResult;

    return imResult;
  }

  /// <summary>
  /// <para>Saves the model for this persister.</para>
  /// </summary>
  /// <exception cref="ModelPersistenceException">Thrown if there is no associated model.</exception>
  public void SaveModel()
  {
    // Checked here so that SaveModelImpl implementations can assume a model is present.
    if (Model is null)
      throw new ModelPersistenceException("There is no associated model for this persister.");

    SaveModelImpl();
  }

  /// <summary>
  /// <para>Loads-on-demand the single object with the specified identifier from the media.</para>
  /// </summary>
  /// <param name="iId">The identifier of the object to load from the media.</param>
  public bool EnsureLoadObjects(int iId) => EnsureLoadObjects(new List<int>() { iId });

  protected abstract TypeModel LoadTypeModelImpl();
  protected abstract InstanceModel LoadInstanceModelImpl();
  protected abstract void SaveModelImpl();
}
