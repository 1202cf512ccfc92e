/*
 * Drives the sign-up form's focus and lost-focus commands directly, in the order a view would
 * raise them, and checks the placeholder texts, the message visibilities and, by reflection, the
 * private ok flags. No server is needed, so these tests stand outside the ApiServer collection.
 */
using N웹사이트트래픽증가프로그램.ViewModels;
using Xunit;
using static N웹사이트트래픽증가프로그램.Tests.ApiServerFixture;

namespace N웹사이트트래픽증가프로그램.Tests
{
    /// <summary>
    /// Placeholder and lost-focus rules of the sign-up form; none of them asks the server.
    /// </summary>
    public class RegisterRulesTests
    {
        /// <summary>
        /// xUnit builds a new instance for each Fact, so every test starts from a fresh form with
        /// its placeholders in place.
        /// </summary>
        private readonly RegisterViewModel form = new RegisterViewModel(new MainWindowModel());

        [Fact]
        public void IdBoxClearsItsPlaceholderAndNeedsFourCharacters()
        {
            // Focus empties the placeholder; leaving the box still empty puts the placeholder back
            // and shows the warning.
            form.IdFocusCommand.Execute(null);
            Assert.Equal("", form.userId);
            form.IdLostFocusCommand.Execute(null);
            Assert.Equal("아이디를 입력해주세요.", form.userId);
            Assert.Equal("Visible", form.idAlreadyCheckMsgVisible);

            form.IdFocusCommand.Execute(null);
            // "abc" has three characters, one short of the four the ID rule asks for.
            form.userId = "abc";
            form.IdLostFocusCommand.Execute(null);
            Assert.Equal("아이디를 4자리 이상 입력해 주세요.", form.idCheckMsg);
            Assert.Equal("Visible", form.idAlreadyCheckMsgVisible);

            form.userId = "abcd";
            // Focusing again does not empty typed text, only the placeholder, so "abcd" survives
            // and passes the length rule.
            form.IdFocusCommand.Execute(null);
            form.IdLostFocusCommand.Execute(null);
            Assert.Equal("abcd", form.userId);
            Assert.Equal("Hidden", form.idAlreadyCheckMsgVisible);
            // Passing the length rule alone leaves _IdOk false; only the server check from the
            // check button sets it.
            Assert.False(Flag(form, "_IdOk"));
        }

        [Fact]
        public void PasswordNeedsALetterOrDigitAndEightCharactersAndRechecksItsConfirm()
        {
            form.PwdFocusCommand.Execute(null);
            Assert.Equal("", form.userPwd);
            form.PwdLostFocusCommand.Execute(null);
            Assert.Equal("영문,숫자 8자리 이상", form.userPwd);
            Assert.Equal("Visible", form.pwdCheckMsgVisible);

            // Eight Hangul characters fail because the rule wants letters or digits, not only a
            // length of eight.
            form.userPwd = "가나다라마바사아";
            form.PwdLostFocusCommand.Execute(null);
            Assert.Equal("Visible", form.pwdCheckMsgVisible);
            // "abc1234" has the right kinds of characters but only seven of them.
            form.userPwd = "abc1234";
            form.PwdLostFocusCommand.Execute(null);
            Assert.Equal("Visible", form.pwdCheckMsgVisible);
            form.userPwd = "abcd1234";
            form.PwdLostFocusCommand.Execute(null);
            Assert.Equal("Hidden", form.pwdCheckMsgVisible);

            form.PwdConfirmFocusCommand.Execute(null);
            form.userPwdConfirm = "abcd1234";
            form.PwdConfirmLostFocusCommand.Execute(null);
            Assert.Equal("Hidden", form.pwdConfirmCheckMsgVisible);

            // Changing the password after the confirm matched makes the password's lost-focus
            // check run the confirm check again, which now fails and clears _PwdConfirmOk.
            form.userPwd = "abcd12345";
            form.PwdLostFocusCommand.Execute(null);
            Assert.Equal("Visible", form.pwdConfirmCheckMsgVisible);
            Assert.False(Flag(form, "_PwdConfirmOk"));

            // An empty confirm box gets its placeholder back, like the other fields.
            form.userPwdConfirm = "";
            form.PwdConfirmLostFocusCommand.Execute(null);
            Assert.Equal("위 비밀번호와 일치하게 입력해 주세요.", form.userPwdConfirm);
        }

        [Fact]
        public void NameAndPhoneGetTheirPlaceholdersBackWhenLeftEmpty()
        {
            form.NameFocusCommand.Execute(null);
            form.NameLostFocusCommand.Execute(null);
            Assert.Equal("이름을 입력해주세요.", form.userName);
            Assert.Equal("Visible", form.nameCheckMsgVisible);
            // Any non-empty name hides the warning; no format is checked here.
            form.userName = "홍길동";
            form.NameLostFocusCommand.Execute(null);
            Assert.Equal("Hidden", form.nameCheckMsgVisible);

            form.PhoneNumFocusCommand.Execute(null);
            form.PhoneNumLostFocusCommand.Execute(null);
            Assert.Equal("'-' 빼고 입력해주세요.", form.userPhoneNum);
            Assert.Equal("Visible", form.phoneNumCheckMsgVisible);
            // Eleven digits with no hyphens, the form the phone placeholder asks for.
            form.userPhoneNum = "01012345678";
            form.PhoneNumLostFocusCommand.Execute(null);
            Assert.Equal("Hidden", form.phoneNumCheckMsgVisible);
        }
    }
}
