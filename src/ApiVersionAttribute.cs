using System;

namespace TcHmiSrv.Versioning
{
    /// <summary>
    /// Provides identification, name and version number to all IExtension-types of an HMI Extensions assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class ApiVersionAttribute : Attribute
    {
        /// <summary>
        /// The name of the searched assembly.
        /// This parameter is the unique key used to identify assemblies during de-serialization and version checks.
        /// Do NOT change a value that is already in use.
        /// </summary>
        public string Name { get; }
        /// <summary>
        /// The identifier of the searched assembly.
        /// This parameter should be a static GUID that uniquely identifies an assembly and its Name across different versions.
        /// </summary>
        public Guid Identifier { get; }
        /// <summary>
        /// The best possible number representing the API version when the searched assembly was implemented.
        /// </summary>
        /// <remarks>Version numbers are always increased and are usually chosen according to the following schema:
        /// yyyyMMdd, for example: <i>12.12.2015</i> ==> <c>20151212</c>
        /// </remarks>
        public uint Version { get; }

        /// <summary>
        /// TypeId drives attribute equality and lookup; returning Identifier makes two instances
        /// with the same GUID count as the same attribute, whatever their Name or Version.
        /// </summary>
        public override object TypeId => Identifier;

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiVersionAttribute"/> class.
        /// </summary>
        /// <param name="name">The name of the searched assembly.
        /// This parameter is the unique key used to identify assemblies during de-serialization and version checks.
        /// Do NOT change a value that is already in use.</param>
        /// <param name="identifier">The identifier of the searched assembly.
        /// This parameter should be a static GUID that uniquely identifies an assembly and its Name across different versions.</param>
        /// <param name="version">The best possible number representing the API version when the searched assembly was implemented.</param>
        public ApiVersionAttribute(string name, string identifier, uint version)
        {
            // Name is stored as given, with no null or empty check.
            this.Name = name;
            // Guid.Parse throws on a null or malformed identifier, so a bad value fails when the
            // attribute is read through reflection, not when the assembly compiles.
            this.Identifier = Guid.Parse(identifier);
            // Version is unsigned, so a yyyyMMdd value such as 20151212 fits with room to spare.
            this.Version = version;
        }
    }
}
