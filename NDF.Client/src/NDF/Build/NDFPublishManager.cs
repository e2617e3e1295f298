/*
 * Offers a publish entry point that takes an NDF project file path.
 */
using Microsoft.Build.Evaluation;
using Microsoft.Build.Utilities;

namespace NDF.Build
{
    public sealed class NDFPublishManager
    {
        public string PublishNdfProject(string projectFile)
        {
            return null;
        }
    }
}
