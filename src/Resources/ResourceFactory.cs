/*
 * Lazily creates a single ResourcesManager, stores it, and returns that same instance from
 * newInstance.
 */
using System.Resources;

namespace Zalvalix.MelveTec.Software.DriveScan.Resources
{
    class ResourceFactory
    {
        private static ResourcesManager manager;

        public static  ResourcesManager newInstance()
        {
            // Only the first call constructs it; later calls reuse the stored one.
            if ( manager == null )
            {
                manager = new ResourcesManager();
            }
            return manager;
        }

    }
}
