/*
 * Drives the media plugin through Host.Load, resolving the ItemAudio and ItemVideo factories by
 * key and checking what they build. A static constructor writes an empty Res/media.mp4 so resource
 * id media resolves to its full path. The Create helper loads a fresh container per call and
 * checks singleton factories and parenting.
 */
using Autofac;
using Example;
using ND3DPPTFactoryCommon;
using PriviZo.DataProvider.BaseData;
using PriviZo.MediaComponent;
using System;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PluginTests
    {
        static GameObject slide = new GameObject();
        static string media = Path.GetFullPath("Res/media.mp4");

        static PluginTests()
        {
            Directory.CreateDirectory("Res");
            File.WriteAllText(media, "");
        }

        static BaseInstance Create(string key, string json, GameObject parent)
        {
            var container = Host.Load();
            var factory = container.ResolveKeyed<IElementFactory>(key);
            // Both resolves must return one instance, so the registration has to be a singleton.
            Assert.Same(factory, container.ResolveKeyed<IElementFactory>(key));
            var item = factory.Create(json, parent);
            Assert.Same(parent, item.GameObject.parent);
            return item;
        }

        [Fact]
        public void StartGivesTheBundlePath()
        {
            Host.Load();
            // Loading alone must have initialized the media module with this path under
            // StreamingAssets.
            Assert.Equal(Path.GetFullPath("StreamingAssets/ThirdPlugins/Media/3dppt_media.ab"), MediaModule.Instance.BundlePath);
        }

        [Fact]
        public void AudioGetsTheResolvedPathOrKeepsTheJsonPaths()
        {
            var data = (ItemDataAudio)Assert.IsType<ItemAudio>(Create("ItemAudio", "{\"ResFile\":\"media\"}", slide)).Data;
            Assert.Equal(new[] { media, media }, new[] { data.AbsolutePath, data.AudioFile });
            // Without ResFile, the paths given in the JSON stay unchanged.
            data = (ItemDataAudio)Create("ItemAudio", "{\"AbsolutePath\":\"a\",\"AudioFile\":\"b\"}", slide).Data;
            Assert.Equal(new[] { "a", "b" }, new[] { data.AbsolutePath, data.AudioFile });
        }

        [Fact]
        public void VideoGetsTheResolvedPath()
        {
            var data = (ItemDataVideo)Assert.IsType<ItemVideo>(Create("ItemVideo", "{\"ResFile\":\"media\"}", slide)).Data;
            Assert.Equal(new[] { media, media }, new[] { data.AbsolutePath, data.VideoPath });
        }

        [Theory]
        [InlineData("ItemAudio")]
        [InlineData("ItemVideo")]
        public void MissingArgumentsThrow(string key)
        {
            // An empty string is reported as a missing build parameter, not as bad JSON.
            Assert.Equal("buildParam", Assert.Throws<ArgumentNullException>(() => Create(key, "", slide)).ParamName);
            Assert.Equal("parent", Assert.Throws<ArgumentNullException>(() => Create(key, "{}", null)).ParamName);
        }
    }
}
