// Stand-in for the 3.3 C++/CLI wrapper class BRARERIX.Imaging.NativeMethods (the CLR_* smart-pointer wrappers that the
// 001 files import with `using static`). Their callers are kept out of the build (LEGACY_V33), so only the type is needed.
// It derives from the global NativeMethods (the barcode engine stand-in), so that `NativeMethods.ICBarcode_*` written
// inside namespace BRARERIX.Imaging.Barcode, which now binds to this class, still reaches the barcode functions.
namespace BRARERIX.Imaging
{
    internal class NativeMethods : global::NativeMethods
    {
    }
}
