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
using MigrateToNoah4_4PrintCfg;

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

      }

      static void Log(string Format, params Object[] oa)
      {
        
      }
      static string GetConfigurationString(BusinessAPI bs, string scope, string property)
      {
        return null;
      }

      public static void DeleteExistingConfiguration(BusinessAPI bs, string scope)
      {
      }
      public static BitmapImage ImageFromBuffer(Byte[] bytes)
      {
        return null;
      }

      static void ServicesRunning()
      {

      }

      static void Migrate()
      {

      }

      static void Main(string[] args)
      {
        foreach (var a in args)
        {
          if (a.ToLower(System.Globalization.CultureInfo.InvariantCulture) == "quiet") Quiet = true;
          if (a.ToLower(System.Globalization.CultureInfo.InvariantCulture) == "nologging") Logging = false;
        }
        if (Logging) InitLogging();
        if (!Quiet)
        {
          Log("Noah Printing Configuration Migration to Noah 4.4 or newer");
          Log("");
          return;
        }
        Migrate();
      }
    }

}
