namespace SolidWorks.Interop.lanrolio {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	///EntityClass のクラス ラッパー
	///</summary>
	[Guid("83A33D66-27C5-11CE-BFD4-00400513BB57")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class EntityClass : IEntity, Entity {
		
		/// <summary>
		///CreateStringAttributeDefinition メソッドのラッパー
		///</summary>
		[DispId(65537)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int CreateStringAttributeDefinition([In()] [MarshalAs(UnmanagedType.BStr)] string IdentifierString) ;
		
		/// <summary>
		///CreateStringAttribute メソッドのラッパー
		///</summary>
		[DispId(65538)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool CreateStringAttribute([In()] int DefinitionTag, [In()] [MarshalAs(UnmanagedType.BStr)] string StringValue) ;
		
		/// <summary>
		///FindStringAttribute メソッドのラッパー
		///</summary>
		[DispId(65539)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string FindStringAttribute([In()] int DefinitionTag) ;
		
		/// <summary>
		///RemoveStringAttribute メソッドのラッパー
		///</summary>
		[DispId(65540)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool RemoveStringAttribute([In()] int DefinitionTag) ;
		
		/// <summary>
		///FindAttribute メソッドのラッパー
		///</summary>
		[DispId(65541)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object FindAttribute([In()] [MarshalAs(UnmanagedType.IDispatch)] object AttributeDef, [In()] int WhichOne) ;
		
		/// <summary>
		///IFindAttribute メソッドのラッパー
		///</summary>
		[DispId(65542)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Attribute IFindAttribute([In()] [MarshalAs(UnmanagedType.Interface)] AttributeDef AttributeDef, [In()] int WhichOne) ;
		
		/// <summary>
		///Select メソッドのラッパー
		///</summary>
		[DispId(65543)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Select([In()] bool AppendFlag) ;
		
		/// <summary>
		///GetType メソッドのラッパー
		///</summary>
		[DispId(65544)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetType() ;
		
		/// <summary>
		///GetComponent メソッドのラッパー
		///</summary>
		[DispId(65545)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IDispatch)]
		public virtual extern object GetComponent() ;
		
		/// <summary>
		///IGetComponent メソッドのラッパー
		///</summary>
		[DispId(65546)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Component IGetComponent() ;
		
		/// <summary>
		///SelectByMark メソッドのラッパー
		///</summary>
		[DispId(65547)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool SelectByMark([In()] bool AppendFlag, [In()] int Mark) ;
		
		/// <summary>
		///DeleteModelName メソッドのラッパー
		///</summary>
		[DispId(65549)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DeleteModelName() ;
		
		/// <summary>
		///DeSelect メソッドのラッパー
		///</summary>
		[DispId(65550)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool DeSelect() ;
		
		/// <summary>
		///IGetComponent2 メソッドのラッパー
		///</summary>
		[DispId(65551)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Component2 IGetComponent2() ;
		
		/// <summary>
		///Select2 メソッドのラッパー
		///</summary>
		[DispId(65552)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Select2([In()] bool Append, [In()] int Mark) ;
		
		/// <summary>
		///Select3 メソッドのラッパー
		///</summary>
		[DispId(65553)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Select3([In()] bool Append, [In()] int Mark, [MarshalAs(UnmanagedType.Interface)] [In()] Callout Callout) ;
		
		/// <summary>
		///GetSafeEntity メソッドのラッパー
		///</summary>
		[DispId(65555)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Entity GetSafeEntity() ;
		
		/// <summary>
		///Select4 メソッドのラッパー
		///</summary>
		[DispId(65556)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Select4([In()] bool Append, [MarshalAs(UnmanagedType.Interface)] [In()] SelectData Data) ;
		
		/// <summary>
		///GetDrawingComponent メソッドのラッパー
		///</summary>
		[DispId(65557)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern DrawingComponent GetDrawingComponent([MarshalAs(UnmanagedType.Interface)] [In()] View View) ;
		
		/// <summary>
		///GetDistance メソッドのラッパー
		///</summary>
		[DispId(65558)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetDistance([MarshalAs(UnmanagedType.IDispatch)] [In()] object BaseEntity, [In()] bool MinDistance, [MarshalAs(UnmanagedType.Struct)] [In()] object Parameter, [MarshalAs(UnmanagedType.Struct)] out object Position1, [MarshalAs(UnmanagedType.Struct)] out object Position2, out double Distance) ;
		
		/// <summary>
		///IGetDistance メソッドのラッパー
		///</summary>
		[DispId(65559)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int IGetDistance([MarshalAs(UnmanagedType.Interface)] [In()] Entity BaseEntity, [In()] bool MinDistance, [In()] ref double Parameter, out double Position1, out double Position2, out double Distance) ;
	}
	
	/// <summary>
	///EnumBodies2Class のクラス ラッパー
	///</summary>
	[Guid("F5519211-91AC-4234-8C2F-42725BC6B3FE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class EnumBodies2Class : IEnumBodies2, EnumBodies2 {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out Body2 Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumBodies2 Ppenum) ;
	}
	
	/// <summary>
	///EnumBodiesClass のクラス ラッパー
	///</summary>
	[Guid("83A33D97-27C5-11CE-BFD4-00400513BB57")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
	public class EnumBodiesClass : IEnumBodies, EnumBodies {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out Body Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumBodies Ppenum) ;
	}
	
	/// <summary>
	///EnumCoEdgesClass のクラス ラッパー
	///</summary>
	[Guid("83A33D62-27C5-11CE-BFD4-00400513BB57")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class EnumCoEdgesClass : IEnumCoEdges, EnumCoEdges {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out CoEdge Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumCoEdges Ppenum) ;
	}
	
	/// <summary>
	///EnumComponents2Class のクラス ラッパー
	///</summary>
	[Guid("FD27DA22-03E0-4DB9-82DA-FCF94B11A2FE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class EnumComponents2Class : IEnumComponents2, EnumComponents2 {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out Component2 Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumComponents2 Ppenum) ;
	}
	
	/// <summary>
	///EnumComponentsClass のクラス ラッパー
	///</summary>
	[Guid("51EFB945-D449-11D3-AEBE-00C04F683CBA")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
	public class EnumComponentsClass : IEnumComponents, EnumComponents {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out Component Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumComponents Ppenum) ;
	}
	
	/// <summary>
	///EnumCurvesClass のクラス ラッパー
	///</summary>
	[Guid("5B57E3BD-7139-11D3-AEA2-00C04F683CBA")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class EnumCurvesClass : IEnumCurves, EnumCurves {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out Curve Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumCurves Ppenum) ;
	}
	
	/// <summary>
	///EnumDisplayDimensionsClass のクラス ラッパー
	///</summary>
	[Guid("83A33DAC-27C5-11CE-BFD4-00400513BB57")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class EnumDisplayDimensionsClass : IEnumDisplayDimensions, EnumDisplayDimensions {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out DisplayDimension Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumDisplayDimensions Ppenum) ;
	}
	
	/// <summary>
	///EnumDocuments2Class のクラス ラッパー
	///</summary>
	[Guid("FCE9FE1B-A6B2-4AB9-817D-D49F14E7F783")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class EnumDocuments2Class : IEnumDocuments2, EnumDocuments2 {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out ModelDoc2 Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumDocuments2 Ppenum) ;
	}
	
	/// <summary>
	///EnumDocumentsClass のクラス ラッパー
	///</summary>
	[Guid("83A33DB4-27C5-11CE-BFD4-00400513BB57")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
	public class EnumDocumentsClass : IEnumDocuments, EnumDocuments {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out ModelDoc Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumDocuments Ppenum) ;
	}
	
	/// <summary>
	///EnumDrSectionsClass のクラス ラッパー
	///</summary>
	[Guid("585A6A16-E95B-11D3-AEBC-00C04F603FAF")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class EnumDrSectionsClass : IEnumDrSections, EnumDrSections {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out DrSection Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumDrSections Ppenum) ;
	}
	
	/// <summary>
	///EnumEdgesClass のクラス ラッパー
	///</summary>
	[Guid("83A33D60-27C5-11CE-BFD4-00400513BB57")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class EnumEdgesClass : IEnumEdges, EnumEdges {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out Edge Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumEdges Ppenum) ;
	}
	
	/// <summary>
	///EnumFaces2Class のクラス ラッパー
	///</summary>
	[Guid("5F269D24-E7A6-45B4-8850-15983215B0FE")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class EnumFaces2Class : IEnumFaces2, EnumFaces2 {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out Face2 Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumFaces2 Ppenum) ;
	}
	
	/// <summary>
	///EnumFacesClass のクラス ラッパー
	///</summary>
	[Guid("83A33D5C-27C5-11CE-BFD4-00400513BB57")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport()]
	[TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden)]
	public class EnumFacesClass : IEnumFaces, EnumFaces {
		
		/// <summary>
		///Next メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Next([In()] int Celt, [MarshalAs(UnmanagedType.Interface)] out Face Rgelt, [In()] [Out()] ref int PceltFetched) ;
		
		/// <summary>
		///Skip メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Skip([In()] int Celt) ;
		
		/// <summary>
		///Reset メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset() ;
		
		/// <summary>
		///Clone メソッドのラッパー
		///</summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Clone([MarshalAs(UnmanagedType.Interface)] out EnumFaces Ppenum) ;
	}
}
