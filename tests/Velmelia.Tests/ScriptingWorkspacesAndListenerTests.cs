using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using Velmelia.Affinity;
using Velmelia.Interop.Persona.Services;
using Velmelia.Interop.Persona.Settings;
using Velmelia.Interop.Persona.Workspaces;
using Xunit;

namespace Velmelia.Tests
{
    public class ScriptingWorkspacesAndListenerTests
    {
        [Fact]
        public void ScriptingSettingsKeepWhatTheScriptingPageSets()
        {
            ScriptingSettings settings = new ScriptingSettings();
            Assert.True(settings.CanEditScriptingEnabled);
            Assert.False(settings.CanEditRoots);
            settings.ScriptingEnabled = true;
            settings.AllowCodeGenerationFromStrings = true;
            Assert.True(settings.ScriptingEnabled);
            Assert.True(settings.AllowCodeGenerationFromStrings);
            // The folder list is enabled once scripting is.
            Assert.True(settings.CanEditRoots);
            // After a restart the saved values reach the engine once the services exist.
            ScriptingSettings restarted = AffinitySettingsTests.Load<ScriptingSettings>(AffinitySettingsTests.Save(settings));
            restarted.OnServicesInitialised();
            Assert.True(restarted.ScriptingEnabled);
            Assert.True(restarted.AllowCodeGenerationFromStrings);
        }

        private class Provider : IWorkspaceProviderService
        {
            public readonly List<string> Asked = new List<string>();

            public override IWorkspace MakeWorkspace(string uid)
            {
                Asked.Add(uid);
                return null;
            }

            public override bool SaveShortcuts(string file) => false;

            public override bool LoadShortcuts(string file) => false;

            public override event EventHandler WorkspacesChanged { add { } remove { } }

            public override void Raise_WorkspacesChanged() { }
        }

        [Fact]
        public void ExitBeforeTheWorkspacesWereLoadedSavesNoneOfThem()
        {
            // A start that ended at the licence: the exit saves, but no workspace is even made.
            Provider provider = new Provider();
            provider.SaveWorkspaces();
            Assert.Empty(provider.Asked);
            provider.IsLoaded = true;
            provider.SaveWorkspaces();
            Assert.NotEmpty(provider.Asked);
        }

        [Fact]
        public void WorkspacesChangedIsToldWithNoHandlerSubscribed()
        {
            // Nothing in the program handles the change, so telling it must not throw.
            new Velmelia.Affinity.Workspaces.WorkspaceProviderService(new List<Velmelia.Affinity.Workspaces.Workspace>()).Raise_WorkspacesChanged();
        }

        [Fact]
        public void ListenerTakesArgumentsAfterAMalformedMessage()
        {
            string identifier = "ScriptingWorkspacesAndListenerTests." + Guid.NewGuid().ToString("N");
            using (SingleInstance first = new SingleInstance(identifier))
            {
                Assert.True(first.TryClaim());
                TaskCompletionSource<string[]> received = new TaskCompletionSource<string[]>();
                first.ArgumentsReceived += args => received.TrySetResult(args);
                first.StartListening();
                using (NamedPipeClientStream client = new NamedPipeClientStream(".", identifier + "." + Environment.UserName + ".Arguments", PipeDirection.Out))
                {
                    client.Connect(5000);
                    new BinaryWriter(client).Write(-1);
                }
                // Here a pipe is a socket, which may still take a connection that the listener,
                // done with the malformed message, never reads: the later start tries again.
                for (int i = 0; i < 10 && !received.Task.IsCompleted; i++)
                {
                    new SingleInstance(identifier).SendArguments(new[] { "a.afpub" });
                    received.Task.Wait(TimeSpan.FromSeconds(1));
                }
                Assert.True(received.Task.IsCompleted);
                Assert.Equal(new[] { "a.afpub" }, received.Task.Result);
            }
        }
    }
}
