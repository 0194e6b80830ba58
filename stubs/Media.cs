// Stand-in for the media component.
using ND3DPPTFactoryCommon;
using PriviZo.DataProvider.BaseData;

namespace PriviZo.MediaComponent
{
    public class MediaModule
    {
        public static MediaModule Instance = new MediaModule();
        public string BundlePath;

        public void Initialize(string bundlePath)
        {
            BundlePath = bundlePath;
        }
    }

    public class ItemAudio : BaseInstance
    {
        public ItemAudio(ItemDataAudio data)
        {
            Data = data;
        }
    }

    public class ItemVideo : BaseInstance
    {
        public ItemVideo(ItemDataVideo data)
        {
            Data = data;
        }
    }
}
