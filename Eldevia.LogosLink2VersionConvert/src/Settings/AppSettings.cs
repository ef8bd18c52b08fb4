/*
 * Holds the app settings: the association auto-pair flag and analyst options, which start
 * non-null.
 */
namespace Eldevia.LogosLink2VersionConvert.Settings;

record AppSettings 
{
    public AppSettings ()
    {
        AnalystOptions = new AnalystOptions ();
    }

    public bool UseAssociationAutoPairUp { get; set; }
    public AnalystOptions AnalystOptions { get; set; }
}
