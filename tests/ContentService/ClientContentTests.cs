/*
 * Tests ClientContent against a ContentServerRun started in this process on a free loopback port.
 * The tests cover version negotiation and the service address, managed locations and the
 * configuration that reports them, server errors that reach the client as CEException with the
 * text from the client's error-code resource table, the UI culture sent with a request, data kept
 * in the server's data folder across a restart, and the failure when nothing listens. Each using
 * block disposes its server, which stops it and deletes the data folder that server created
 * itself.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using Connect.Client.Service;
using Xunit;

namespace Tests.ContentService
{
    public class ClientContentTests
    {
        static string ErrorText(string code)
        {
            // Looks up the text for an error-code key in the resource table built into the client
            // assembly; the tests format it with the same arguments as the server's error to get
            // the expected message.
            return new ResourceManager("Connect.Client.Service.Error_Code_Descriptions", typeof(ClientContent).Assembly).GetString(code);
        }

        [Fact]
        public void VersionNegotiationPicks2013()
        {
            using (var run = new ContentServerRun())
            {
                // The server offers only version 3.0.0, and the client maps it to the 2013
                // endpoint that the URI check below expects.
                Assert.Equal(new[] { "3.0.0" }, new ClientInformation(run.Host).Version().Select(v => v.ToString()));

                var client = new ClientContent(run.Host);
                Assert.Equal("3.0.0", ClientContent.GetVersion(run.Host));
                Assert.True(client.Ping());
                Assert.EndsWith(":" + run.Port + "/ContentService/2013", client.GetServiceUri().ToString());
            }
        }

        [Fact]
        public void LocationsAddedUpdatedAndDeletedAreWhatGetConfigurationReturns()
        {
            using (var run = new ContentServerRun())
            {
                string plans = run.NewFolder("plans"), details = run.NewFolder("details");
                var client = new ClientContent(run.Host);

                client.SetManagedLocation(plans, "Plans", "");
                // The trailing separator is accepted: deleting this location later by the path
                // without it still finds it.
                client.SetManagedLocation(details + Path.DirectorySeparatorChar, "Details", "P:");
                // The update is keyed on the local path and replaces the network path, description
                // and mapping.
                client.UpdateManagedLocation(plans, @"\\office\plans", "Shared plans", "Q:");
                // Both locations exist before the delete, so the single location left afterwards
                // shows that the delete removed only one.
                Assert.Equal(2, client.GetConfiguration().ManageLocations.Length);
                client.DeleteManagedLocation(details);

                var source = client.GetConfiguration();
                var location = Assert.Single(source.ManageLocations);
                Assert.Equal(plans, location.LocalPath);
                Assert.Equal(@"\\office\plans", location.NetworkPath);
                Assert.Equal("Shared plans", location.Description);
                Assert.Equal("Q:", location.Mapping);
                // The server gives each location a non-empty id, and the same id comes back from
                // GetManagedLocations.
                Assert.NotEqual(Guid.Empty, location.Id);
                Assert.Equal(location.Id, Assert.Single(client.GetManagedLocations()).Id);
                // NetworkName repeats the host string that the client was built with.
                Assert.Equal(run.Host, source.NetworkName);
                Assert.Equal(Environment.MachineName, source.MachineName);
                Assert.Equal(Connect.FileStore.ImageStore.GetImageStoreLocation(), source.ImageStoreLocation);
                Assert.Contains("dwg", source.FileExtensions);
                Assert.Equal(new[] { "Name@system" }, source.BasicSearchProperties);
            }
        }

        [Fact]
        public void BadLocationPathComesBackAsTheTableText()
        {
            using (var run = new ContentServerRun())
            {
                var client = new ClientContent(run.Host);
                string missing = Path.Combine(run.DataFolder, "no such folder");

                // A folder that doesn't exist is rejected; the message is the FolderNotFound text
                // formatted with that path, and HostName carries the host the client used.
                var error = Assert.Throws<CEException>(() => client.SetManagedLocation(missing, "", ""));
                Assert.Equal(string.Format(ErrorText("ContentServiceErrCode:3:FolderNotFound"), missing), error.Message);
                Assert.Equal(run.Host, error.HostName);

                // The data folder exists but was never managed, so deleting it fails with the
                // LocationNotManaged text.
                error = Assert.Throws<CEException>(() => client.DeleteManagedLocation(run.DataFolder));
                Assert.Equal(string.Format(ErrorText("ContentServiceErrCode:4:LocationNotManaged"), run.DataFolder), error.Message);

                string outer = run.NewFolder("outer"), inner = run.NewFolder(Path.Combine("outer", "inner"));
                client.SetManagedLocation(outer, "", "");
                // inner lies under the managed outer, so adding it overlaps; the message takes the
                // new path first and the managed one second.
                error = Assert.Throws<CEException>(() => client.SetManagedLocation(inner, "", ""));
                Assert.Equal(string.Format(ErrorText("ContentServiceErrCode:5:LocationOverlaps"), inner, outer), error.Message);
            }
        }

        [Fact]
        public void CultureHeaderReachesTheServer()
        {
            using (var run = new ContentServerRun())
            {
                string seen = null;
                // The server's hook reports each operation with the locale it received, and only
                // the Ping's locale is kept.
                run.Server.RequestReceived += (operation, locale) => { if (operation == "Ping") seen = locale; };
                // The UI culture belongs to the thread, so it is restored in finally, and a failed
                // Ping can't leave later tests on this thread running in de-DE.
                CultureInfo before = Thread.CurrentThread.CurrentUICulture;
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                    new ClientContent(run.Host).Ping();
                }
                finally
                {
                    Thread.CurrentThread.CurrentUICulture = before;
                }
                Assert.Equal("de-DE", seen);
            }
        }

        [Fact]
        public void UserDataDisplayNameAndLocationsOutliveTheServer()
        {
            // This data folder is handed to both servers, so neither deletes it on Dispose; the
            // test deletes it itself at the end.
            string data = ContentServerRun.NewFolder(), folder = Directory.CreateDirectory(Path.Combine(data, "drawings")).FullName;
            using (var run = new ContentServerRun(data))
            {
                var client = new ClientContent(run.Host);
                client.SetContentSourceDisplayName("Drawings");
                client.SetManagedLocation(folder, "Drawings", "");
                client.SetUserData("explorer", "layout", "<grid/>");
                client.SetUserData("explorer", "recent", "a.dwg");
                // The deleted key must read as null after the restart, while the key that was kept
                // survives.
                client.DeleteUserData("explorer", "recent");
                Assert.Equal("<grid/>", client.GetUserData("explorer", "layout"));
            }
            using (var run = new ContentServerRun(data))
            {
                var client = new ClientContent(run.Host);
                Assert.Equal("Drawings", client.GetConfiguration().Name);
                Assert.Equal(folder, Assert.Single(client.GetManagedLocations()).LocalPath);
                Assert.Equal("<grid/>", client.GetUserData("explorer", "layout"));
                Assert.Null(client.GetUserData("explorer", "recent"));
                // The supported entity classes come back in this order.
                Assert.Equal(new[] { "Connect.FileSystem.Folder", "Connect.FileSystem.File", "Connect.FileSystem.FileElement" },
                    client.GetSupportedEntityClasses().Select(c => c.SystemName));
            }
            Directory.Delete(data, true);
        }

        [Fact]
        public void NoServerIsAConnectionFailure()
        {
            // FreePort hands back a port that was free a moment ago and has since been released,
            // so no server is listening there.
            string host = "127.0.0.1:" + ContentServerRun.FreePort();
            // With no server, Ping throws CECommunicationException, and its message is the
            // ConnectionFailure text formatted with the host.
            var error = Assert.Throws<CECommunicationException>(() => new ClientContent(host).Ping());
            Assert.Equal(string.Format(ErrorText("ContentServiceErrCode:1:ConnectionFailure"), host), error.Message);
        }
    }
}
