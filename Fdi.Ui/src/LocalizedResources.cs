using System.Collections.Generic;

namespace Fdi.Ui
{
    /// <summary>
    /// Store of the localized images and texts that the views factory fills for the current culture.
    /// </summary>
    public class LocalizedResources
    {
        private readonly Dictionary<ResourceKey, object> _resources = new Dictionary<ResourceKey, object>();

        /// <summary>
        /// Gets or sets the resource stored under the key; a key never set gives null.
        /// </summary>
        public object this[ResourceKey key]
        {
            get
            {
                object resource;
                return _resources.TryGetValue(key, out resource) ? resource : null;
            }
            set { _resources[key] = value; }
        }
    }
}
