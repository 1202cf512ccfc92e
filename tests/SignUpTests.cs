using System;
using System.IO;
using N웹사이트트래픽증가프로그램.Helpers;
using N웹사이트트래픽증가프로그램.ViewModels;
using Xunit;
using static N웹사이트트래픽증가프로그램.Tests.ApiServerFixture;

namespace N웹사이트트래픽증가프로그램.Tests
{
    [Collection("ApiServer")]
    public class SignUpTests
    {
        [Fact]
        public void TermsPageLoadsBothTextsAndTheAllBoxOpensTheSignUpForm()
        {
            MainWindowModel main = new MainWindowModel();
            TermConditionsViewModel terms = new TermConditionsViewModel(main);

            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "terms");
            Assert.Equal(File.ReadAllText(Path.Combine(dir, "di_terms.txt")), terms.termContext1);
            Assert.Equal(File.ReadAllText(Path.Combine(dir, "di_personal_information.txt")), terms.termContext2);

            terms.isOKAll = true;
            terms.AllCheckCommand.Execute(null);
            Assert.True(terms.isOK1 && terms.isOK2);
            terms.SignOkCommand.Execute(null);
            Assert.IsType<RegisterViewModel>(main.CurrentPageViewModel);
        }

        [Fact]
        public void IdCheckButtonAcceptsAFreeIdAndRefusesATakenOne()
        {
            RegisterViewModel form = new RegisterViewModel(new MainWindowModel());
            form.userId = "freeid01";
            form.IdAlreadyCheckCommand.Execute(null);
            Assert.True(Flag(form, "_IdOk"));

            APIHelper.ConfirmJoin("takenid01", "abcd1234", "abcd1234", "홍길동", "01012345678", "taken@example.com");
            RegisterViewModel other = new RegisterViewModel(new MainWindowModel());
            other.userId = "takenid01";
            other.IdAlreadyCheckCommand.Execute(null);
            Assert.False(Flag(other, "_IdOk"));
        }
    }
}
