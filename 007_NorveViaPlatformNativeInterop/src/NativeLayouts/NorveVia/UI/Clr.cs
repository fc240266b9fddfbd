// Layout structs of the interop's own native side, written from how this assembly reads and
// writes them: only the fields, nested types and members that its code touches.
using System.Runtime.InteropServices;

namespace NorveVia.UI.Clr
{
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct awn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct awz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axe
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct axy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aya
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct aym
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ays
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ayx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct azk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct baw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bax
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bay
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct baz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bba
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbe
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bbx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bcd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bce
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bci
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bdz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct beh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bei
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bej
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bek
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bel
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct beq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ber
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bes
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bet
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct beu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfa
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bfs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgr
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgx
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bgz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bho
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bhz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct big
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bin
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bio
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bip
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct biq
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bir
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bis
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct biv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct biw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bix
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct biz
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bja
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjb
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjd
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bje
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct bjh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vc
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ve
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vk
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vn
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vo
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vt
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vu
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vv
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct vy
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct wh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct ze
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zf
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zg
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zh
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zi
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zj
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zl
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zm
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zp
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zs
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zw
    {
    }
    [StructLayout(LayoutKind.Sequential)]
    public unsafe partial struct zz
    {
    }
}
