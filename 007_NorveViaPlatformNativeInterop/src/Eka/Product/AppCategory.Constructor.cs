namespace NorveVia.Platform.NativeInterop.Eka.Product
{
    // A new, empty category record (the application activity view model's fallback category, the
    // category that IApplicationControl.GetLocalizedCategory fills in): the record is allocated for the
    // struct id NativeStructInfo gives.
    public partial class AppCategory
    {
        public AppCategory()
        {
        }
    }
}
