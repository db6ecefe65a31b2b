using Xunit;
using static Meja;

// Job 2: logging in loads the game scene with the user's name and deposit; a wrong password is
// refused in a popup.
public class LoginTest
{
    [Fact]
    public void LoginShowsNameAndDepositInTheGameScene()
    {
        string nama = Daftar(1500);
        Masuk(nama);
        Assert.Equal(nama, MenuPanel.instance.Username.text);
        Assert.Equal("1500", MenuPanel.instance.AngkaDeposit.text);
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
        string nama = Daftar(0);
        Masuk(nama, "salah123");
        Assert.Equal("USERNAME ATAU PASSWORD SALAH", Popup("Peringatan"));
        Assert.Null(MenuPanel.instance);
    }
}
