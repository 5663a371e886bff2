/*
 * Drives the console phone end to end by starting Phone.dll as a child process, writing the typed
 * lines to its input and checking what it prints. Closing the input ends the phone's read loop, so
 * each run finishes on its own. Offline runs wrap the process in unshare -n, so the phone sees no
 * network.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace App26.Tests;

// Each run is a fresh Phone process, since Xamarin.Forms keeps static state.
public class PhoneTests
{
    // Offline runs in a network namespace of its own, with no interface up.
    static string Run(string typed, bool offline = false)
    {
        var phoneProgram = Path.Combine(AppContext.BaseDirectory, "Phone.dll");
        var start = offline ? new ProcessStartInfo("unshare", ["-n", "dotnet", phoneProgram]) : new ProcessStartInfo("dotnet", [phoneProgram]);
        start.RedirectStandardInput = start.RedirectStandardOutput = true;
        using var phone = Process.Start(start);
        phone.StandardInput.Write(typed);
        // Closing input makes the phone's ReadLine return null, which ends its loop; without this,
        // ReadToEnd would wait forever.
        phone.StandardInput.Close();
        // Output is read to the end before WaitForExit, so a full pipe cannot stall the child.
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
        // The second line answers the action sheet, so picking its cancel label must open no
        // address.
        Assert.DoesNotContain("open", Run("تماس با ما\nلغو\n"));
    }

    [Fact]
    public void LearnOnlineLoadsTheTaxPage()
    {
        Assert.Contains("== آموزش\nweb https://tax-consult.example/tax/tax.php\n", Run("آموزش\n"));
    }

    [Fact]
    public void LearnOfflineShowsTheAlertAndLoadsNothing()
    {
        // Offline, the web view is left without a source, so only "web " is printed before the
        // alert.
        Assert.Contains("== آموزش\nweb \nalert خطا / اتصال به اینترنت برقرار نیست / باشه\n", Run("آموزش\n", offline: true));
    }

    [Fact]
    public void ShareHandsTheDownloadAddressToTheShareSheet()
    {
        Assert.Contains("share اشتراک گذاری: خدمات و مشاور مالیاتی نمونه https://tax-consult.example/tax_app.apk\n", Run("اشتراک گذاری\n"));
    }
}
