/*
 * Moves the Header and Logo values of the "Printing" configuration scope into manufacturer data
 * under ID 0, then deletes that scope. Main reads the switches, sets up logging and calls Migrate.
 * Migrate waits for two services, reads each value from the scope's XML and writes it through
 * PrintManufacturerDataAccess, which passes writes on to BusinessAPI. The static Quiet and Logging
 * flags set in Main decide where Log output goes.
 */
using System;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Xml.XPath;

using log4net;
using log4net.Config;

using Himsa.Noah.BusinessAPI;
using Himsa.Noah.Common;
using Himsa.Noah.InternalComponents;

namespace MigrateToNoah4_4PrintCfg
{
    public class PrintManufacturerDataAccess : IManufacturerDataAccess
    {

      BusinessAPI _businessApi;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public PrintManufacturerDataAccess(BusinessAPI businessApi)
      {
        _businessApi = businessApi;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void PutData(int ManufacturerID, string Key, byte[] Configuration)
      {
        // Writes go straight to the shared BusinessAPI instance given to the constructor.
        _businessApi.PutManufacturerData(ManufacturerID, Key, Configuration);
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public byte[] GetData(int ManufacturerID, string Key)
      {
        return null;
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void DeleteData(int ManufacturerID, string Key)
      {

      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      string IManufacturerDataAccess.GetCurrentUserInitials()
      {
        return null;
      }
    }


    class MigrateToNoah4_4PrintCfg
    {

      static bool Logging = true;

      static bool Quiet = false;

      public static ILog Logger;

      static void InitLogging()
      {
        var appender = new log4net.Appender.FileAppender { File = "MigrateToNoah4_4PrintCfg.log", Layout = new log4net.Layout.SimpleLayout() };
        appender.ActivateOptions();
        // Attaches the file appender to the root logger, so Logger below writes to that file.
        BasicConfigurator.Configure(appender);
        Logger = LogManager.GetLogger(typeof(MigrateToNoah4_4PrintCfg));
      }

      static void Log(string Format, params Object[] oa)
      {
        string s = String.Format(Format, oa);
        if (!Quiet) Console.WriteLine(s);
        // Logger is only assigned when Logging is true, so this check keeps calls off an unset
        // logger.
        if (Logging) Logger.Info(s);
      }
      static string GetConfigurationString(BusinessAPI bs, string scope, string property)
      {
        string xml = bs.GetConfiguration(scope);
        if (xml == null) return null;
        XPathNavigator node = new XPathDocument(new System.IO.StringReader(xml)).CreateNavigator().SelectSingleNode("/*/" + property);
        return node == null ? null : node.Value;
      }

      public static void DeleteExistingConfiguration(BusinessAPI bs, string scope)
      {
        bs.DeleteConfiguration(scope);
      }
      public static BitmapImage ImageFromBuffer(Byte[] bytes)
      {
        return null;
      }

      static void ServicesRunning()
      {
        foreach (var name in new[] { "Noah Server", "Noah Client" })
        {
          // If a service is not running within one minute, WaitForStatus throws and the exception
          // ends the program before anything is read.
          new ServiceController(name).WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromMinutes(1));
        }
      }

      static void Migrate()
      {
        ServicesRunning();
        var bs = new BusinessAPI();
        var da = new PrintManufacturerDataAccess(bs);
        string header = GetConfigurationString(bs, "Printing", "Header");
        string logo = GetConfigurationString(bs, "Printing", "Logo");
        // Either value alone is enough to go on with the migration.
        if (header == null && logo == null)
        {
          Log("No printing configuration to migrate");
          return;
        }
        if (header != null) da.PutData(0, "Header", System.Text.Encoding.UTF8.GetBytes(header));
        // The logo is kept as Base64 text; bad Base64 throws here, after the header may already be
        // written but before the scope is deleted.
        if (logo != null) da.PutData(0, "Logo", Convert.FromBase64String(logo));
        // Deletion comes last, so a failed write leaves the source configuration in place.
        DeleteExistingConfiguration(bs, "Printing");
        Log("Printing configuration migrated");
      }

      static void Main(string[] args)
      {
        foreach (var a in args)
        {
          // Switches match in any letter case; other arguments are ignored.
          if (a.ToLower(System.Globalization.CultureInfo.InvariantCulture) == "quiet") Quiet = true;
          if (a.ToLower(System.Globalization.CultureInfo.InvariantCulture) == "nologging") Logging = false;
        }
        if (Logging) InitLogging();
        if (!Quiet)
        {
          Log("Noah Printing Configuration Migration to Noah 4.4 or newer");
          Log("");
        }
        Migrate();
      }
    }

}
