/*
 * Tests for the static Settings and the DBConnectionInfo singleton. On a desktop run Settings
 * returns shared process values. When HttpContext.Current holds a session with a SmartUser, it
 * returns that user's objects instead and builds fresh mask tables on each read. The tests swap
 * static state through reflection and restore it in finally blocks.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Reflection;
using System.Web;
using System.Web.SessionState;
using Common;
using Xunit;

namespace Common.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void ANewProcessStartsWithTheDefaults()
        {
            // Other tests restore any value they change, so these defaults hold whatever order the
            // tests run in.
            Assert.Equal("#ADMIN", Settings.userInfo.userId);
            Assert.Equal("#H", Settings.companyInfo.ActivePHID);
            Assert.Equal("HO", Settings.locationInfo.name);
            Assert.Equal("#C", Settings.generalSetting.CashId);
            Assert.Equal("TESTSOFT", Settings.softwareInfo.softwareId);
        }

        [Fact]
        public void AWebSessionsUserComesFromItsSmartUser()
        {
            UserInfo desktopUser = Settings.userInfo;
            // Mono's System.Web swaps in a web configuration system that no longer reads the test
            // config's appSettings; it is put back at the end.
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            // The configuration system is read before any System.Web object is made, so that it
            // can be put back afterwards.
            object clientConfig = configSystem.GetValue(null);
            SmartUser smartUser = new SmartUser();
            // A bare context with an in-process session is enough for Settings to find the
            // SmartUser stored under the key SmartUser.
            HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer("s1",
                new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            context.Session["SmartUser"] = smartUser;

            // Setting HttpContext.Current sends Settings down its web path for the rest of the try
            // block.
            HttpContext.Current = context;
            try
            {
                // Assert.Same checks reference identity, so Settings hands back the session's own
                // objects, not copies.
                Assert.Same(smartUser.userInfo, Settings.userInfo);
                Assert.Same(smartUser.LocationInfo, Settings.locationInfo);
                Assert.Same(smartUser.entryLocationsByUserDs, Settings.entryLocationsByUserDs);
                Assert.Same(smartUser.entrySectionsByUserDs, Settings.entrySectionsByUserDs);
                DataTable mask = Settings.nomaskConfigTBl;
                // In a web session, each read of a mask table builds a new, empty table, so
                // changes made to one read are not seen by the next.
                Assert.Empty(mask.Columns);
                Assert.NotSame(mask, Settings.nomaskConfigTBl);
                Assert.NotSame(Settings.partyNomaskConfigTBl, Settings.partyNomaskConfigTBl);
                Assert.NotSame(Settings.OrgMastNomaskConfigTBl, Settings.OrgMastNomaskConfigTBl);
            }
            finally
            {
                // Clearing Current returns Settings to its shared desktop values, and the
                // configuration system is then restored.
                HttpContext.Current = null;
                configSystem.SetValue(null, clientConfig);
            }

            // Back on the desktop path, the same objects as before are returned, and the mask
            // table is kept between reads.
            Assert.Same(desktopUser, Settings.userInfo);
            Assert.NotSame(smartUser.LocationInfo, Settings.locationInfo);
            Assert.Same(Settings.nomaskConfigTBl, Settings.nomaskConfigTBl);
            Assert.Same(Settings.entryLocationsByUserDs, Settings.entryLocationsByUserDs);
        }

        [Fact]
        public void DBConnectionInfoParsesTheConnectionString()
        {
            // The private _instance field is reset in finally, so later tests start with no parsed
            // connection.
            FieldInfo instance = typeof(DBConnectionInfo).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static);
            try
            {
                // Until setDBConnectionInfoInstance is called, the instance uses the DefaultDB key
                // and an empty user.
                Assert.Equal("DefaultDB", DBConnectionInfo.Instance.KeyName);
                Assert.Equal(string.Empty, DBConnectionInfo.Instance.userID);

                // Each string spells the user and password keys several ways and in different
                // orders. In each case the last user, password and provider given are kept, and
                // trailing line breaks on a value are trimmed.
                foreach (string connection in new[] {
                    "Provider=MSOLEDB;Data Source=db;uid=a;User ID=b;userid=sa;Password=x;pwd=p\r\n;Provider=SQLOLEDB",
                    "Provider=SQLOLEDB;userid=a;uid=sa;pwd=x;Password=p",
                    "Provider=SQLOLEDB;uid=a;User ID=sa\r\n;Password=p" })
                {
                    DBConnectionInfo.setDBConnectionInfoInstance("Books", connection, "db", "books");

                    DBConnectionInfo info = DBConnectionInfo.Instance;
                    Assert.Equal("Books", info.KeyName);
                    Assert.Equal("sa", info.userID);
                    Assert.Equal("p", info.password);
                    Assert.Equal("SQLOLEDB", info.IntegrateProviderName);
                }
            }
            finally
            {
                instance.SetValue(null, null);
            }
        }
    }
}
