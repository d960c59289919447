// Stands in for torneTec.Common.Help (the maker's help viewer): it knows the help files in the application's Help folder.
using System;
using System.IO;
using System.Linq;

namespace torneTec.Common.Help
{
    /// <summary>A help viewer.</summary>
    public interface IHelpDesk
    {
        /// <summary>Gets the help file of the kind <paramref name="helpKind" /> (null if there is none).</summary>
        string GetHelpFile(string helpKind);
    }

    /// <summary>The help viewer of the application's Help folder.</summary>
    public sealed class HelpDesk : IHelpDesk
    {
        private readonly string helpFolder = Path.Combine(AppContext.BaseDirectory, "Help");

        /// <inheritdoc />
        public string GetHelpFile(string helpKind)
        {
            return Directory.Exists(helpFolder) ? Directory.GetFiles(helpFolder, helpKind + ".*").FirstOrDefault() : null;
        }
    }
}
