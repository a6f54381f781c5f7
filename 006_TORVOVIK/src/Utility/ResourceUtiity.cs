/*
 * Fetches an image by key from the AnimationResource resources, returning null for a null or empty
 * key, an absent entry, or an object that is not a T.
 */
using System.Drawing;
using TORVOVIK.Resources.Images;

namespace TORVOVIK.Utility
{
    /// <summary>
    /// リソース管理のユーティリティクラスです。
    /// </summary>
    internal static class ResourceUtiity
    {
        internal static T GetResource<T>(string key) where T : Image
        {
            if (!string.IsNullOrEmpty(key))
            {
                return AnimationResource.ResourceManager.GetObject(key) as T;
            }

            return null;
        }
    }
}
