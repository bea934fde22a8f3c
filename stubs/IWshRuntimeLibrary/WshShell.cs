// Stand-in for Windows Script Host's shortcut object (IWshRuntimeLibrary), which Mono can't reach:
// a shortcut is saved as a small text file that names its target, working folder and description.
using System.IO;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string Description { get; set; }
        string WorkingDirectory { get; set; }
        string TargetPath { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string Yol)
        {
            return new Kisayol(Yol);
        }

        class Kisayol : IWshShortcut
        {
            readonly string Yol;
            public Kisayol(string Yol) { this.Yol = Yol; }
            public string Description { get; set; }
            public string WorkingDirectory { get; set; }
            public string TargetPath { get; set; }

            public void Save()
            {
                File.WriteAllText(Yol, "TargetPath=" + TargetPath + "\nWorkingDirectory=" + WorkingDirectory + "\nDescription=" + Description + "\n");
            }
        }
    }
}
