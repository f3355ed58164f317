namespace App.UserControles
{
    public enum LoginTabs
    {
        UserLogin,
        TryFree,
        ContactCustomer
    }
}
