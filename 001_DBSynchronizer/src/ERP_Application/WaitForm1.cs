namespace DBSynchronizer.ERP_Application
{
    /// <summary>
    /// The synchroniser's wait form, shown by its SplashScreenManager while the package is extracted.
    /// </summary>
    public class WaitForm1 : DevExpress.XtraWaitForm.WaitForm
    {
    }
}
