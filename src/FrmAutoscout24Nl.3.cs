namespace Obsalin
{
    public partial class FrmAutoscout24Nl : FrmWithCallBack
    {
    }
}
