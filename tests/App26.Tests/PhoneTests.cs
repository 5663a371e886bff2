using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace App26.Tests;

// Each run is a fresh Phone process, since Xamarin.Forms keeps static state.
public class PhoneTests
{
    static string Run(string typed)
    {
        var start = new ProcessStartInfo("dotnet", [Path.Combine(AppContext.BaseDirectory, "Phone.dll")]) { RedirectStandardInput = true, RedirectStandardOutput = true };
        using var phone = Process.Start(start);
        phone.StandardInput.Write(typed);
        phone.StandardInput.Close();
        var screen = phone.StandardOutput.ReadToEnd();
        phone.WaitForExit();
        Assert.Equal(0, phone.ExitCode);
        return screen;
    }

    [Fact]
    public void StartShowsTheMainPageAndItsThreeButtons()
    {
        var screen = Run("");
        Assert.StartsWith("== صفحه اصلی\nimage https://images.example/screenshot/app-banner.jpg\n[آموزش]\n[تماس با ما]\n[اشتراک گذاری]\n", screen);
    }

    [Fact]
    public void ContactUsOpensTheChosenChannelAndCancelOpensNothing()
    {
        Assert.Contains("open https://t.me/example_channel", Run("تماس با ما\nتلگرام\n"));
        Assert.DoesNotContain("open", Run("تماس با ما\nلغو\n"));
    }
}
