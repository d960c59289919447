// Stands in for torneTec.Common.Configuration (the maker's configuration library): access to this process's environment.
namespace torneTec.Common.Configuration
{
    /// <summary>Access to the environment of the process.</summary>
    public interface IEnvironmentAccessor3
    {
        /// <summary>Gets the value of the environment variable <paramref name="name" /> (null if it is not set).</summary>
        string GetEnvironmentVariable(string name);
    }

    /// <summary>Reads this process's environment.</summary>
    public sealed class EnvironmentAccessor : IEnvironmentAccessor3
    {
        /// <inheritdoc />
        public string GetEnvironmentVariable(string name)
        {
            return System.Environment.GetEnvironmentVariable(name);
        }
    }
}
