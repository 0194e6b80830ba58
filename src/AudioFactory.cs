/*
 * Builds an audio element from a JSON build parameter. The JSON becomes an ItemDataAudio, any
 * resource id in ResFile is resolved to a file path, and an ItemAudio is created under the given
 * parent and returned.
 */
using Autofac;
using ND3DPPTFactoryCommon;
using PriviZo.DataProvider.BaseData;
using PriviZo.DataProvider.DataConvert;
using PriviZo.MediaComponent;
using System;
using UnityEngine;
using VLResFactory;

namespace PriviZo.MediaComponentPlugin
{
    [Register(Singleton = true,
        As = typeof(IElementFactory),
        Key = "ItemAudio"
        )]
    public class AudioFactory : IElementFactory
    {
        #region IElementFactory Members

        public BaseInstance Create(string buildParam, GameObject parent)
        {
            // An empty string is rejected the same way as null, with ArgumentNullException.
            if (String.IsNullOrEmpty(buildParam))
                throw new ArgumentNullException("buildParam");
            if (null == parent)
                throw new ArgumentNullException("parent");

            var traitObj = DataConvertUtility.ConvertJsonStringToInstance<ItemDataAudio>(buildParam);
            // When ResFile is null or empty, AbsolutePath and AudioFile keep whatever the JSON
            // supplied.
            if (!String.IsNullOrEmpty(traitObj.ResFile))
            {
                // The resolved path is written to both AbsolutePath and AudioFile.
                var realPath = ResFactory.Instance.GetFilePathByResourceId(traitObj.ResFile, "", "", "");
                traitObj.AbsolutePath = realPath;
                traitObj.AudioFile = realPath;
            }
            
            var item = new ItemAudio(traitObj);
            // The item is built under parent before it is returned.
            item.Create(parent);
            return item;
        }

        #endregion
    }
}
