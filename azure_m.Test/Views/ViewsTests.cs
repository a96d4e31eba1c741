/*
 * NUnit tests that build the app's pages in-process and check what they hold: the start page and
 * its grouping picker, the XAML resource tied to Page1, and ItemDetailPage's title and labels
 * after its view model changes. Each test first calls Host.Init so that Xamarin.Forms has platform
 * services before any page is created.
 */
using System.Reflection;
using azure_m.ViewModels;
using azure_m.Views;
using FormsHost;
using NUnit.Framework;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace azure_m.Test.Views;

[TestFixture]
internal class ViewsTests
{
    [SetUp]
    public void InstallPlatformServices() => Host.Init();

    [Test]
    public void AppStartsOnWarnViewPageWithNineGroupings()
    {
        var page = new App().MainPage;
        Assert.That(page, Is.TypeOf<WarnViewPage>());
        // FindByName resolves the XAML name "Group", and the count is taken from the picker's
        // ItemsSource.
        Assert.That(page.FindByName<Picker>("Group").ItemsSource, Has.Count.EqualTo(9));
    }

    [Test]
    public void Page1LoadsAllServiceXaml()
    {
        var xaml = typeof(Page1).Assembly.GetCustomAttributes<XamlResourceIdAttribute>().Single(a => a.Type == typeof(Page1));
        Assert.That(xaml.Path, Does.EndWith("AllService.xaml"));
        Assert.That(new Page1(), Is.InstanceOf<ContentPage>());
    }

    [Test]
    public void ItemDetailPageFollowsItsViewModel()
    {
        var page = new ItemDetailPage();
        var viewModel = (ItemDetailViewModel)page.BindingContext;
        viewModel.Title = "Storage";
        viewModel.Text = "store1";
        viewModel.Description = "Standard LRS";
        // Every child is cast to Label, so a child of any other type fails the test; the values
        // sit at indexes 1 and 3.
        var labels = ((StackLayout)page.Content).Children.Cast<Label>().ToList();
        Assert.That(new[] { page.Title, labels[1].Text, labels[3].Text }, Is.EqualTo(new[] { "Storage", "store1", "Standard LRS" }));
    }
}
