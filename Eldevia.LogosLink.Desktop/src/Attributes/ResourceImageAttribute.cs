/*
 * Attribute that ties a single field to an image held in the project resources by its resource id;
 * AllowMultiple is false, so a field can carry only one.
 */
namespace Eldevia.LogosLink.Desktop.Attributes;

[AttributeUsage(AttributeTargets.Field, AllowMultiple =false)]
internal class ResourceImageAttribute : Attribute
{
    internal ResourceImageAttribute(string strResourceId)
    {
        ResourceImageId = strResourceId;
    }

    internal string ResourceImageId { get; }

    /// <summary>
    /// The image is looked up on every read, using the resources' current Culture. The result is
    /// cast to Bitmap, so the id must name a bitmap resource.
    /// </summary>
    internal Bitmap ResourceImage => (Bitmap)Properties.Resources.ResourceManager.GetObject(ResourceImageId
                                                                                            , Properties.Resources.Culture
                                                                                            )!;
}
