// Stand-in for Noah 4's BusinessAPI and the Noah server behind it: the Noah database is files in the working directory.
using System.IO;

namespace Himsa.Noah.BusinessAPI
{
  public class BusinessAPI
  {
    public string GetConfiguration(string scope)
    {
      return File.Exists(scope + ".xml") ? File.ReadAllText(scope + ".xml") : null;
    }

    public void DeleteConfiguration(string scope)
    {
      File.Delete(scope + ".xml");
    }

    public void PutManufacturerData(int id, string key, byte[] data)
    {
      File.WriteAllBytes(id + "." + key, data);
    }
  }
}

namespace Himsa.Noah.InternalComponents
{
  public interface IManufacturerDataAccess
  {
    void PutData(int ManufacturerID, string Key, byte[] Configuration);
    byte[] GetData(int ManufacturerID, string Key);
    void DeleteData(int ManufacturerID, string Key);
    string GetCurrentUserInitials();
  }
}

namespace Himsa.Noah.Common { }
