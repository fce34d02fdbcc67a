using System;
using System.AddIn.Contract;

namespace SolidWorks
{
    /// <summary>
    /// A COM object that the host process hands to the hosting process: the object's interface
    /// is marshaled into a named file mapping that the receiver reads and unmarshals.
    /// </summary>
    public interface IRemoteInteropObjectContract : IContract
    {
        /// <summary>Marshals the object and tells where the marshal packet lies.</summary>
        MarshalData GetMarshalData();

        /// <summary>Frees the marshal packet and its file mapping.</summary>
        void ReleaseMarshalData(MarshalData md);
    }

    /// <summary>Where a marshal packet lies; a zero token means no packet was made.</summary>
    [Serializable]
    public struct MarshalData
    {
        public IntPtr token;

        /// <summary>The name of the file mapping that holds the packet.</summary>
        public string fileName;

        /// <summary>The packet's length in bytes.</summary>
        public uint size;
    }
}
