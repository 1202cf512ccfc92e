using System;
using System.IO;
using N웹사이트트래픽증가프로그램.ViewModels;
using Xunit;
using static N웹사이트트래픽증가프로그램.Tests.ApiServerFixture;

namespace N웹사이트트래픽증가프로그램.Tests
{
    /// <summary>
    /// All tests here share one running server and its in-memory set of registered IDs, which
    /// persists across tests.
    /// </summary>
    [Collection("ApiServer")]
    public class SignUpTests
    {
        [Fact]
        public void TermsPageLoadsBothTextsAndTheAllBoxOpensTheSignUpForm()
        {
            MainWindowModel main = new MainWindowModel();
            // Building the terms page fetches both texts from the server, so they can be compared
            // right away.
            TermConditionsViewModel terms = new TermConditionsViewModel(main);

            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "terms");
            Assert.Equal(File.ReadAllText(Path.Combine(dir, "di_terms.txt")), terms.termContext1);
            Assert.Equal(File.ReadAllText(Path.Combine(dir, "di_personal_information.txt")), terms.termContext2);

            // isOKAll is set first, as the bound check box would; the command then copies it to
            // both boxes.
            terms.isOKAll = true;
            terms.AllCheckCommand.Execute(null);
            Assert.True(terms.isOK1 && terms.isOK2);
            // With both terms accepted, this moves the main model's current page to the sign-up
            // form.
            terms.SignOkCommand.Execute(null);
            Assert.IsType<RegisterViewModel>(main.CurrentPageViewModel);
        }

        /// <summary>
        /// A taken ID is refused at the end of the sign-up test, after its own join.
        /// </summary>
        [Fact]
        public void IdCheckButtonAcceptsAFreeIdUntilTheIdIsEdited()
        {
            RegisterViewModel form = new RegisterViewModel(new MainWindowModel());
            // The IDs here differ from "newuser01", which the full sign-up test registers, so test
            // order can't make this check fail.
            form.userId = "freeid01";
            form.IdAlreadyCheckCommand.Execute(null);
            Assert.True(Flag(form, "_IdOk"));
            form.userId = "freeid02";
            // Editing the ID and leaving the box drops the earlier approval, so a changed ID must
            // be checked again.
            form.IdLostFocusCommand.Execute(null);
            Assert.False(Flag(form, "_IdOk"));
        }

        [Fact]
        public void SignUpWithEveryFieldCheckedEndsOnTheDonePageAndTakesTheId()
        {
            MainWindowModel main = new MainWindowModel();
            RegisterViewModel form = new RegisterViewModel(main);
            // Each field is set and then its own check is run, as leaving the box would, so every
            // ok flag that SignOkCommand requires is set.
            form.userId = "newuser01";
            form.IdAlreadyCheckCommand.Execute(null);
            form.userPwd = "abcd1234";
            form.PwdLostFocusCommand.Execute(null);
            form.userPwdConfirm = "abcd1234";
            form.PwdConfirmLostFocusCommand.Execute(null);
            form.userName = "홍길동";
            form.NameLostFocusCommand.Execute(null);
            form.userPhoneNum = "01012345678";
            form.PhoneNumLostFocusCommand.Execute(null);
            form.userEmail = "new@example.com";
            form.EmailCertSendCommand.Execute(null);
            // The server's code is kept in the private _serverCertNum; D6 pads it to six digits,
            // so 42 becomes "000042".
            Assert.Matches("^[0-9]{6}$", (string)PrivateField("_serverCertNum").GetValue(form));
            // A right code opens a WPF success box, which can't open under Mono, so the one flag
            // that the check would set is set here.
            PrivateField("_EmailOk").SetValue(form, true);

            form.SignOkCommand.Execute(null);
            // The done page shows the ID followed by "님".
            SignOKViewModel done = Assert.IsType<SignOKViewModel>(main.CurrentPageViewModel);
            Assert.Equal("newuser01님", done.userId);
            // Going home leaves no current page, which brings the login view back.
            done.GotoMainCommand.Execute(null);
            Assert.Null(main.CurrentPageViewModel);
            Assert.Equal("Visible", main.LoginViewVisible);

            // The ID that passed its check is taken now: checking it again refuses it and says so.
            form.IdAlreadyCheckCommand.Execute(null);
            Assert.False(Flag(form, "_IdOk"));
            Assert.Equal("이미 사용 중인 아이디입니다.", form.idCheckMsg);
            Assert.Equal("Visible", form.idAlreadyCheckMsgVisible);
            // Changing the email clears _EmailOk, so the new address needs a code of its own.
            form.userEmail = "other@example.com";
            Assert.False(Flag(form, "_EmailOk"));
        }

        [Fact]
        public void AWrongEmailCodeIsRefused()
        {
            RegisterViewModel form = new RegisterViewModel(new MainWindowModel());
            form.userEmail = "wrong@example.com";
            form.EmailCertSendCommand.Execute(null);
            // Focusing the code box empties it, shown by the empty string that follows.
            form.CertNumFocusCommand.Execute(null);
            Assert.Equal("", form.emailConfirm);
            form.emailConfirm = "wrong";
            // "wrong" can never equal the six-digit code, so the check fails every time.
            form.EmailCertCheckCommand.Execute(null);
            Assert.Equal("인증 번호가 일치하지 않습니다.", form.emailCheckMsg);
            Assert.Equal("Visible", form.emailCheckMsgVisible);
            Assert.False(Flag(form, "_EmailOk"));
        }
    }
}
