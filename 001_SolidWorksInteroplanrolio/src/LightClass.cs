/*
 * Declares a creatable COM class with one member, GetID, which returns an integer from the COM
 * object that the runtime creates for the Guid below.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SolidWorks.Interop.lanrolio
{
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CE4C6464-B577-4A9E-8215-D00BD0149E95")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class LightClass : ILight, Light
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern int GetID();
	}
}
