namespace Eldevia.Selsaria.ModellingEngine
{
    /// <summary>
    /// Represents a four-level version string composed of unsigned 16-bit numbers separated by dots.
    /// </summary>
    public readonly struct VersionInfo
        : System.IComparable<VersionInfo>
    {

        /// <summary>
        /// Gets a static instance representing version info "1.0.0.0" (one major, zero minor, zero build, zero revision).
        /// </summary>
        public static readonly VersionInfo OneZeroZeroZero = new VersionInfo(1, 0, 0, 0);

        // ****************************************************************************************************
        // **********     CONSTRUCTOR     *********************************************************************
        // ****************************************************************************************************

        /// <summary>
        /// Creates a new version-info instance. 
        /// </summary>
        /// <param name="ushMajor">The major component.</param>
        /// <param name="ushMinor">The minor component.</param>
        /// <param name="ushBuild">The build component.</param>
        /// <param name="ushRevision">The revision component.</param>
        public VersionInfo(ushort ushMajor, ushort ushMinor, ushort ushBuild, ushort ushRevision)
        {
            Major = ushMajor;
            Minor = ushMinor;
            Build = ushBuild;
            Revision = ushRevision;
        }

        /// <summary>
        /// Creates a new version-info instance using the canonical 'Major.Minor.Build.Revision' notation.
        /// </summary>
        /// <param name="strVersionString">The string from which to obtain the individual components.</param>
        public VersionInfo(string strVersionString)
        {
            // Parsing throws ArgumentException for anything other than four dot-separated parts,
            // each from 0 to 65534.
            ushort[] Components = ParseVersionString(strVersionString);
            Major = Components[0];
            Minor = Components[1];
            Build = Components[2];
            Revision = Components[3];
        }

        /// <summary>
        /// Returns a normalized string representation of this version info.
        /// </summary>
        /// <returns>The normalization result.</returns>
        public override string ToString()
            => AsText;

        // ****************************************************************************************************
        // **********     INTERFACE <System.Object>     *******************************************************
        // ****************************************************************************************************

        /// <summary>
        /// Determines whether the provided object is semantically equal to the current version info.
        /// </summary>
        /// <param name="obj">The object to be compared.</param>
        /// <returns>True if the provided object is semantically equal, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // Avoid null and other types
            if (!(obj is VersionInfo)) return false;

            // Coerce to proper type
            return Equals((VersionInfo)obj);
        }

        /// <summary>
        /// Determines whether the provided version info is semantically equal to the current one.
        /// </summary>
        /// <param name="ver">The version to be compared.</param>
        /// <returns>True if the provided object is semantically equal, false otherwise.</returns>
        public bool Equals(VersionInfo ver)
        {
            // Compare
            return Major == ver.Major && Minor == ver.Minor && Build == ver.Build && Revision == ver.Revision;
        }

        /// <summary>
        /// Returns a hash code built from all four version components.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
            => System.HashCode.Combine(Major, Minor, Build, Revision);

        /// <summary>
        /// Determines whether the provided version info is semantically equal to the current one.
        /// </summary>
        /// <param name="ver1">The first element to be compared.</param>
        /// <param name="ver2">The second element to be compared.</param>
        /// <returns>True if the provided object is semantically equal, false otherwise.</returns>
        public static bool operator ==(VersionInfo ver1, VersionInfo ver2)
        {
            return ver1.Equals(ver2);
        }

        /// <summary>
        /// Determines whether the provided version info is not semantically equal to the current one.
        /// </summary>
        /// <param name="ver1">The first element to be compared.</param>
        /// <param name="ver2">The second element to be compared.</param>
        /// <returns>False if the provided object is semantically equal, true otherwise.</returns>
        public static bool operator !=(VersionInfo ver1, VersionInfo ver2)
        {
            return !(ver1 == ver2);
        }

        /// <summary>
        /// Determines whether the provided first version info is less than the provided second version info.
        /// </summary>
        /// <param name="ver1">The first version info to compare.</param>
        /// <param name="ver2">The second version info to compare.</param>
        /// <returns>True if the provided condition is satisfied, false otherwise.</returns>
        public static bool operator <(VersionInfo ver1, VersionInfo ver2)
        {
            return ver1.CompareTo(ver2) < 0;
        }

        /// <summary>
        /// Determines whether the provided first version info is greater than the provided second version info.
        /// </summary>
        /// <param name="ver1">The first version info to compare.</param>
        /// <param name="ver2">The second version info to compare.</param>
        /// <returns>True if the provided condition is satisfied, false otherwise.</returns>
        public static bool operator >(VersionInfo ver1, VersionInfo ver2)
        {
            return ver1.CompareTo(ver2) > 0;
        }

        /// <summary>
        /// Determines whether the provided first version info is less than or equal to provided second version info.
        /// </summary>
        /// <param name="ver1">The first version info to compare.</param>
        /// <param name="ver2">The second version info to compare.</param>
        /// <returns>True if the provided condition is satisfied, false otherwise.</returns>
        public static bool operator <=(VersionInfo ver1, VersionInfo ver2)
        {
            return ver1.CompareTo(ver2) <= 0;
        }

        /// <summary>
        /// Determines whether the provided first version info is greater than or equal to provided second version info.
        /// </summary>
        /// <param name="ver1">The first version info to compare.</param>
        /// <param name="ver2">The second version info to compare.</param>
        /// <returns>True if the provided condition is satisfied, false otherwise.</returns>
        public static bool operator >=(VersionInfo ver1, VersionInfo ver2)
        {
            return ver1.CompareTo(ver2) >= 0;
        }

        public int CompareTo(VersionInfo ver)
        {
            return GetAsInteger().CompareTo(ver.GetAsInteger());
        }

        // ****************************************************************************************************
        // **********     INSTANCE PROPERTIES     ***************************************************************
        // ****************************************************************************************************

        /// <summary>
        /// Gets the major version component.
        /// </summary>
        public ushort Major { get; }

        /// <summary>
        /// Gets the minor version component.
        /// </summary>
        public ushort Minor { get; }

        /// <summary>
        /// Gets the build version component.
        /// </summary>
        public ushort Build { get; }

        /// <summary>
        /// Gets the revision version component.
        /// </summary>
        public ushort Revision { get; }

        /// <summary>
        /// Gets the version info rendered as text 'major.minor.build.revision'.
        /// </summary>
        public string AsText
            => $"{Major}.{Minor}.{Build}.{Revision}";

        // ****************************************************************************************************
        // **********     STATIC METHODS     ******************************************************************
        // ****************************************************************************************************

        /// <summary>
        /// Determines whether the argumented string makes an acceptable version string (any number of nonsignificant zeroes can occur anywhere in each component).
        /// </summary>
        /// <param name="strVersionString">The string to be checked.</param>
        /// <returns>True if the provided version string is valid, false otherwise.</returns>
        public static bool IsValidVersionString(string strVersionString)
        {
            // Any exception, including a null-reference exception for a null string, counts as
            // invalid.
            try { ParseVersionString(strVersionString); }
            catch { return false; }
            return true;
        }

        // ****************************************************************************************************
        // **********     OTHER PUBLIC METHODS     ************************************************************
        // ****************************************************************************************************

        /// <summary>
        /// Provides a new version information object for which the <see cref="Revision"/> component is incremented by 1.
        /// </summary>
        /// <returns>The new version info.</returns>
        public VersionInfo GetNextRevision()
        {
            ushort ushMajor = Major;
            ushort ushMinor = Minor;
            ushort ushBuild = Build;
            ushort ushRevision = Revision;

            // 65535 is never produced, in keeping with the parser, which rejects it. A component
            // at 65534 rolls over to 0 and carries, so 1.0.0.65534 becomes 1.0.1.0.
            if (ushRevision < ushort.MaxValue - 1)
                ushRevision++;
            else
            {
                ushRevision = 0;
                if (ushBuild < ushort.MaxValue - 1)
                    ushBuild++;
                else
                {
                    ushBuild = 0;
                    if (ushMinor < ushort.MaxValue - 1)
                        ushMinor++;
                    else
                    {
                        ushMinor = 0;
                        // Only the major component has nowhere to carry to, so
                        // 65534.65534.65534.65534 is the last version that can be reached.
                        if (ushMajor < ushort.MaxValue - 1)
                            ushMajor++;
                        else
                            throw new System.OverflowException("This version info cannot be incremented further.");
                    }
                }
            }

            return new VersionInfo(ushMajor, ushMinor, ushBuild, ushRevision);
        }

        // ****************************************************************************************************
        // **********     PRIVATE STATIC METHODS     **********************************************************
        // ****************************************************************************************************

        private static ushort[] ParseVersionString(string strVersionString)
        {
            // Split into components
            string[] Components = strVersionString.Split('.');
            if (Components.Length != 4)
                throw new System.ArgumentException("The version string must be in the 'Major.Minor.Build.Revision' format.");

            // Convert each now
            ushort[] Results = new ushort[4];
            for (int i = 0; i <= 3; i++)
            {
                // Parse to unsigned 16-bit
                try
                {
                    // UInt16.Parse uses the current culture, and zeros or spaces before or after
                    // the digits are accepted, so " 007" parses as 7.
                    Results[i] = System.UInt16.Parse(Components[i]);
                }
                catch (System.Exception exc)
                {
                    // The message includes the failing part, and the parser's own exception is
                    // kept as the inner exception.
                    throw new System.ArgumentException("The version string part " + Components[i] + " must be an unsigned short integer.", exc);
                }

                // Reject the maximum value
                if (Results[i] == ushort.MaxValue)
                    throw new System.ArgumentException($"The version string part {Components[i]} is out of range; it must be between 0 and {ushort.MaxValue - 1}.");
            }

            // Finish
            return Results;
        }

        private ulong GetAsInteger()
            => ((ulong)Major << 48) + ((ulong)Minor << 32) + ((ulong)Build << 16) + Revision;
    }
}
