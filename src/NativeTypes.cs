/*
 * Declares value types that carry no fields, only a fixed byte size set through StructLayout, so
 * managed code can name native objects, hold pointers to them and size buffers for them without
 * reading any member. Each Size value is the whole contract: sizeof, pointer increments, array
 * strides and stackalloc for the type all follow from it, and changing one still compiles while
 * shifting every address computed from it. Code reaches inside these objects only through raw byte
 * offsets, as VisiterCallBacks does by adding 16 to the address Module1.GetPointer returns for its
 * Visitor* and reading that spot as an msclr.hk*. Alongside them, an enum holds three ordered
 * members.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Reserves exactly 16 bytes and has no readable members. For an Identifier* p, p + 1 lies 16 bytes
/// past p, so the element at index 2 of a contiguous run starts at byte 32.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct Identifier
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CsControl
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct Sensor
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct ParameterDescription
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct BiosInformation
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct SystemInformation
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct SystemEnclosure
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct BaseBoardInformation
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CSProcessorInformation
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CacheInformation
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct MemoryDevice
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct SMBios
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct GroupAffinity
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct Hardware
{
}

/// <summary>
/// IComputer reserves 24 bytes, 8 more than the 16-byte types around it, so the two sizes must not
/// be mixed up when allocating or stepping through memory.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct IComputer
{
}

/// <summary>
/// Computer is the largest type here at 40 bytes. A Computer* advances 40 bytes per step, so index
/// 3 begins at byte 120.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 40)]
internal struct Computer
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct SensorValue
{
}

/// <summary>
/// From here the sizes drop to 8 bytes. Parameter and Visitor each hold one 8-byte slot, half the
/// 16 bytes reserved for SensorValue above.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Parameter
{
}

/// <summary>
/// VisiterCallBacks keeps a Visitor* and hands it to Module1.GetPointer. Its offset of 16 is added
/// to the returned address after conversion to long, so it counts plain bytes and does not depend
/// on the 8 bytes reserved here.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct Visitor
{
}

/// <summary>
/// At 32 bytes, innerVisitor is four times the size of Visitor. If the address VisiterCallBacks
/// works from is an innerVisitor, the 8-byte msclr.hk read at byte 16 covers bytes 16 through 23
/// and ends inside these 32.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
internal struct innerVisitor
{
}

/// <summary>
/// This type and the inner-prefixed types that follow through innerMemoryDevice each reserve 8
/// bytes. A size change to one does not carry over to its siblings; each must be kept in step on
/// its own.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerComputerInterface
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerComputer
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerHardware
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerSensor
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerParameter
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerIdentifier
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerCsControl
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerSettings
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerGroup
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerGroupAffinity
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerParameterDescription
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerSMBios
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerBiosInformation
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerSystemInformation
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerSystemEnclosure
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerBaseBoardInformation
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerProcessorInformation
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerCacheInformation
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct innerMemoryDevice
{
}

/// <summary>
/// The types from ti through gd also reserve 8 bytes each and declare nothing beyond that size.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ti
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fe
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fx
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fg
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fk
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fl
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fm
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fn
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fo
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fp
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fq
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fr
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fs
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ft
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fu
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fv
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fw
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fy
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct fz
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ga
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct gb
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct gc
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct gd
{
}

/// <summary>
/// The next four types return to larger sizes: 16 bytes for each of the first three, and 24 for
/// type_info, the same as IComputer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct __std_exception_data
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _s__ThrowInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _EXCEPTION_POINTERS
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct type_info
{
}

/// <summary>
/// Members carry the implicit values 0, 1 and 2 in declaration order. Reordering or inserting
/// members changes the numbers that any stored or compared value relies on.
/// </summary>
internal enum __scrt_native_startup_state
{
	/// <summary>
	/// As the zero member, uninitialized is also what default(__scrt_native_startup_state) and any
	/// zeroed field of this type read as.
	/// </summary>
	uninitialized,
	initializing,
	/// <summary>
	/// initialized is 2, so a comparison such as state &lt; initialized holds for both earlier
	/// members.
	/// </summary>
	initialized
}

namespace std
{
	/// <summary>
	/// Types in std come in 16, 24, 1 and 32-byte sizes. The run from bx through pn here reserves
	/// 16 bytes each.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct bx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cd
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct ce
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct ch
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct ci
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct fb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hi
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct nl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct pm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cs
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct ct
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct ck
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct cz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct da
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct db
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct fj
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct hq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct nm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct pn
	{
	}

	/// <summary>
	/// ew through rl reserve 24 bytes each, the same size as type_info and IComputer outside this
	/// namespace.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ew
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct nr
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ns
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct nt
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct nu
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct nv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct nw
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct lg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct ob
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct qg
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct qf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct rn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct rm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct rl
	{
	}

	/// <summary>
	/// dk through ro hold a single byte each. That is the size an empty struct gets without an
	/// explicit Size, so the attribute here states the default rather than changing it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct dk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct dl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct lf
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct oc
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct qi
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct qh
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct rq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct rp
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ro
	{
	}

	/// <summary>
	/// bv and df are the largest types in std, at 32 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct bv
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct df
	{
	}

	/// <summary>
	/// dj also reserves 32 bytes. Declaring _Bxty inside it adds no instance field, so the nested
	/// type leaves dj's size untouched.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct dj
	{
		/// <summary>
		/// _Bxty is reached as std.dj._Bxty and reserves 16 bytes, half of dj's 32. Nothing here
		/// places it at any offset within dj.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 16)]
		internal struct _Bxty
		{
		}
	}

	/// <summary>
	/// _Ref_count_base, _Iterator_base12 and exception_ptr go back to 16 bytes each.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Ref_count_base
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct _Iterator_base12
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct exception_ptr
	{
	}

	/// <summary>
	/// The last four std types reserve one byte each, like dk through ro.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Container_base0
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Fake_allocator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct _Fake_proxy_ptr_impl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct ss
	{
	}
}

namespace msclr
{
	/// <summary>
	/// Types in msclr all reserve 8 bytes. VisiterCallBacks casts a computed address to hk* and
	/// passes it to Module1.GetTarget to obtain its Lhm.Visitor, so hk's 8 bytes are the span at
	/// that address the cast refers to.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct hk
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ta
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct hl
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct hm
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct hn
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ho
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct iq
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct io
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ij
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct il
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ik
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ii
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ih
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ig
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ie
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ic
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ib
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ia
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ip
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct nx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct ny
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct qa
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct rb
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct hx
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct hy
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct hz
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct im
	{
	}
}

namespace msclr.interop.details
{
	/// <summary>
	/// fh is the only type in msclr.interop.details and reserves 8 bytes, like the types in msclr.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct fh
	{
	}
}

namespace c
{
	/// <summary>
	/// Each namespace from c through ad declares its own one-byte __clr_placement_new_t. The
	/// namespaces keep these same-named structs apart: c.__clr_placement_new_t and
	/// d.__clr_placement_new_t are separate types, and one cannot be passed where the other is
	/// expected.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace d
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace e
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace f
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace g
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace h
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace i
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace j
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace k
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace l
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace m
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace n
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace o
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace q
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace v
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace x
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace z
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace ac
{
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}

namespace ad
{
	/// <summary>
	/// ad closes the run. Another copy needs a namespace not used above, since a second
	/// __clr_placement_new_t in the same namespace would not compile.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1)]
	internal struct __clr_placement_new_t
	{
	}
}
