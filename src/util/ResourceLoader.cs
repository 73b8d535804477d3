using System;
using System.Windows.Media.Imaging;

namespace SecretInput.util
{
  class ResourceLoader
  {
    // Loads Resources/<name>.png, compiled into the program as a WPF resource.
    public static BitmapImage getBitmapImage(string name)
    {
      return new BitmapImage(new Uri("pack://application:,,,/Resources/" + name + ".png"));
    }

  }
}
