using System.Web.Compilation;

namespace ralmeVio.eResourceManager
{
    /// <summary>
    /// Gives resource providers over the resources of the data file; a class key names a group of
    /// resources (a local provider's group is its page's virtual path).
    /// </summary>
    public class syriVoResourceProviderFactory : ResourceProviderFactory
    {
        public override IResourceProvider CreateGlobalResourceProvider(string classKey)
        {
            return new ResourceProvider(classKey);
        }

        public override IResourceProvider CreateLocalResourceProvider(string virtualPath)
        {
            return new ResourceProvider(virtualPath);
        }
    }
}
