using Xunit;

public class AboutTests
{
	[Fact]
	public void EmailFeedbackCarriesTheManifestVersionAndTheDevice()
	{
		using (var phone = new Phone())
		{
			Assert.Contains("ContentView:\nWeb page\nOnline calendar\nFacebook\nTwitter\nE-mail\nRate us", phone.Do("menu menu_about"));
			var text = phone.Do("pref E-mail");
			Assert.Contains("android.intent.action.SEND type=message/rfc822\n  android.intent.extra.EMAIL = feedback@maker.example\n  android.intent.extra.SUBJECT = KeepIn Calendar 1.0 Feedback", text);
			Assert.Contains("Application version: 1.0\\nOS Type: Android\\nAndroid version: 23 (6.0)\\nDevice Manufacturer: Stand-in\\nDevice Model: Console device", text);
		}
	}

	[Fact]
	public void SocialPagesFallBackToTheBrowserWithoutTheirApps()
	{
		using (var phone = new Phone())
		{
			phone.Do("menu menu_about");
			Assert.Contains("android.intent.action.VIEW https://facebook.com/example-page/", phone.Do("pref Facebook"));
			Assert.Contains("android.intent.action.VIEW https://twitter.com/example_account", phone.Do("pref Twitter"));
			Assert.Contains("android.intent.action.VIEW market://details?id=com.example.keepincalendar", phone.Do("pref Rate us"));
		}
	}
}
