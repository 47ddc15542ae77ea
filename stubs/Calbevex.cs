// Plain stand-in for the machine's control software.
namespace Calbevex
{
    public enum AppStatus { Success }
    public enum RuntimeStatus { Success }
    public enum ProductStatus { Success }
}

namespace Calbevex.ExtApp
{
    public abstract class App { }
    public interface ISmartCardAppInstance { }

    public class Manifest
    {
        public Manifest(string name, string version, string hostVersion)
        {
            Name = name;
            Version = version;
        }
        public string Name { get; }
        public string Version { get; }
    }
}

namespace Calbevex.ExtApp.Machine
{
    public interface IController { }
    public interface IIndexedStationValues { }
}
