namespace $safeprojectname$
{
    public partial class NDFPage
    {
    }
}
