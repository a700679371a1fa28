using OpenQA.Selenium.Chrome;

namespace Render.Libs
{
    // The ChromeDriver that SeleniumAuto attaches to a running GPM profile browser.
    public class UndetectChromeDriver : ChromeDriver
    {
        public UndetectChromeDriver(ChromeDriverService service, ChromeOptions options) : base(service, options)
        {
        }

        public void Get(string url)
        {
            Navigate().GoToUrl(url);
        }
    }
}
