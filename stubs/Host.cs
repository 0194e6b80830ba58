// Stand-in for the host program.
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace Autofac
{
    public class RegisterAttribute : Attribute
    {
        public bool Singleton;
        public Type As;
        public string Key;
    }
}

namespace Tomato.Modularity
{
    public class ModuleAttribute : Attribute
    {
        public string ModuleName;
        public bool OnDemand;
    }

    public interface IModule
    {
        void Initialize(object parameter);
    }
}

namespace ND3DPPTFactoryCommon
{
    public interface IElementFactory
    {
        BaseInstance Create(string buildParam, GameObject parent);
    }

    public class BaseInstance
    {
        public object Data;
        public GameObject GameObject;

        public void Create(GameObject parent)
        {
            GameObject = new GameObject { name = GetType().Name, parent = parent };
        }
    }
}

namespace PriviZo.DataProvider.BaseData
{
    public class ItemDataAudio
    {
        public string ResFile { get; set; }
        public string AbsolutePath { get; set; }
        public string AudioFile { get; set; }
    }

    public class ItemDataVideo
    {
        public string ResFile { get; set; }
        public string AbsolutePath { get; set; }
        public string VideoPath { get; set; }
    }
}

namespace PriviZo.DataProvider.DataConvert
{
    public static class DataConvertUtility
    {
        public static T ConvertJsonStringToInstance<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json);
        }
    }
}

namespace VLResFactory
{
    public class ResFactory
    {
        public static ResFactory Instance = new ResFactory();
        public string ResFolder = Path.GetFullPath("Res");

        public string GetFilePathByResourceId(string resId, string option1, string option2, string option3)
        {
            return Directory.GetFiles(ResFolder).FirstOrDefault(file => Path.GetFileNameWithoutExtension(file) == resId);
        }
    }
}
