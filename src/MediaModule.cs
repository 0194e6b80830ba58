/*
 * At startup, not on demand, passes the media asset bundle path under Unity's streaming assets
 * folder to the shared media module instance.
 */
using System.IO;
using Tomato.Modularity;
using UnityEngine;

namespace PriviZo.MediaComponentPlugin
{
    [Module(ModuleName = "3DPPT_MEDIA_PLUGIN", OnDemand = false)]
    public class MediaModule : IModule
    {
        #region IModule Members

        public void Initialize(object parameter)
        {
            MediaComponent.MediaModule.Instance.Initialize(Path.Combine(Application.streamingAssetsPath, "ThirdPlugins/Media/3dppt_media.ab"));
        }

        #endregion
    }
}
