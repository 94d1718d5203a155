/*
 * Looks up brushes and the default font in the application's resource dictionary by key, and
 * builds pack URIs for icon and image files embedded in the GalraDor assembly.
 */
using System;
using System.Drawing;
using GalraDor.Network;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;


namespace GalraDor.UI
{
	public class ResourceManager
	{
		public static SolidColorBrush GetColor(AppColor color)
		{
			// The enum member's name is the resource key, so renaming an AppColor member means
			// renaming the matching resource.
			return (SolidColorBrush)Application.Current.Resources[color.ToString()];
		}
		public static System.Windows.Media.FontFamily GetFont(){
			return (System.Windows.Media.FontFamily)Application.Current.Resources["DefaultFont"];
		}
		
		public static Icon GetIcon()
		{
			using (var s = Application.GetResourceStream(GetUri("Resources/icon.ico")).Stream)
			{
				return new Icon(s);
			}
		}
		
		public static BitmapImage GetIconBitmap()
		{
			return new BitmapImage(GetUri("Resources/icon.ico")); 
		}
		
		public static BitmapImage GetImage(Image image){
			// Image.Logo becomes Resources/Logo.png.
			return new BitmapImage(GetUri(String.Format("Resources/{0}.png", image)));
		}
		
		public static Uri GetUri(String resource){
			return new Uri("pack://application:,,,/GalraDor;component/"+resource, UriKind.Absolute);
		}

		public enum AppColor
		{
			Accent,
			Background,
			BackgroundAccent,
			Text,
			TextDark,
			TextAccentDark,
			SecondaryAccent,
			SecondaryAccentDarkest
		}	
		public enum Image{
			Logo
		}
	}
}
