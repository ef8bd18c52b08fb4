using System;
using System.Collections.Concurrent;
using System.IO;
using Eldevia.LogosLink.Desktop;
using Xunit;

namespace Eldevia.Tests.P014
{
    public class IpcManagerTests
    {
        /// <summary>
        /// A second launch hands its file and then a focus request to the first one, which listens
        /// on the pipe.
        /// </summary>
        [Fact]
        public void ListenerReceivesFilenameAndFocusFromSender()
        {
            var messages = new BlockingCollection<(string Type, string Parameters)>();
            new IpcManager().StartListening((strType, strParameters) => messages.Add((strType, strParameters)));

            var ipcSender = new IpcManager();
            ipcSender.SendFilename("some.llk");
            ipcSender.SendFocus();

            Assert.True(messages.TryTake(out var msgFile, TimeSpan.FromSeconds(10)));
            Assert.Equal((IpcManager.MessageType_Filename, Path.GetFullPath("some.llk")), msgFile);
            Assert.True(messages.TryTake(out var msgFocus, TimeSpan.FromSeconds(10)));
            Assert.Equal((IpcManager.MessageType_Focus, string.Empty), msgFocus);
        }
    }
}
