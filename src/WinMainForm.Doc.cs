/*
 * Wires the main form's editing windows and element controls to its own handlers, and holds two
 * helpers: one turns decimal number strings into bytes, the other reacts to a timed-out serial
 * send. In LoadFormEvent, the preview, picture, cart and screen-setting forms and the C- and
 * D-prefixed controls report selection, attribute, size and name changes to WinMainForm methods.
 * SerialSendTimeOut raises the shared serial-send interrupt flag, shows a localized timeout error
 * and closes the send form.
 */
using System;

using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using TelveNo.F60.UserControls;
using TelveNo.F60.UserForms;
using TelveNo.F60.UserControls.F70D;
using TelveNo.F60.UserControls.F70W;
namespace TelveNo.F60
{
    public partial class WinMainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handlers are attached with +=, so each call adds another subscription; if it runs more
        /// than once, every event fires its handler that many times.
        /// </summary>
        private void LoadFormEvent()
        {
            // Selection change and double click share one delegate type, and redraw, resize and
            // delete share another, so these handlers must match those signatures.
            UserPreviewForm.ChangeSeleEvent += new PreviewForm.ChangeSeleEventHandler(ChangeSeleDataEntity);
            UserPreviewForm.DoubleClickEvent += new PreviewForm.ChangeSeleEventHandler(ShowSelForm);
            UserPreviewForm.ReDrawEvent += new PreviewForm.ChangeSizeEventHandler(ReDrawDataEntity);
            UserPreviewForm.ChangeSizeEvent += new PreviewForm.ChangeSizeEventHandler(UserChangSize);
            UserPreviewForm.DelDataEntityEvent += new PreviewForm.ChangeSizeEventHandler(DelObjData);
     
            UserPictForm.AttrChangEvent += new PictFrom.AttrEventHandler(ShowPreviewForm);
            UserCartForm.AttrChangEvent += new CartFormB.AttrEventHandler(ShowPreviewForm);
            UserCartForm.ParaChangEvent += new CartFormB.AttrEventHandler(SelAttrControl);
            UserScrSetForm.CommCheckEvent += new ScrSetForm.CommCheckEventHandle(ShowCommStatus);

            // The C-prefixed program control gets no attribute subscription, and its size changes
            // go to ReDrawIllegal rather than CheckOverlap as with the other C controls.
            cProgram1.SizeChangEvent += new CProgram.AttrEventHandler(ReDrawIllegal);
            cProgram1.NameChangEvent += new CProgram.AttrEventHandler(UserChangName);

            // C-prefixed element controls send attribute changes to ShowPreviewAttr.
            cSubtitle1.AttrChangEvent += new CSubtitle.AttrEventHandler(ShowPreviewAttr);
            cSubtitle1.SizeChangEvent += new CSubtitle.AttrEventHandler(CheckOverlap);
            cSubtitle1.NameChangEvent += new CSubtitle.AttrEventHandler(UserChangName);

            cText1.AttrChangEvent += new CText.AttrEventHandler(ShowPreviewAttr);
            cText1.SizeChangEvent += new CText.AttrEventHandler(CheckOverlap);
            cText1.NameChangEvent += new CText.AttrEventHandler(UserChangName);
            //文本表格
            cTable1.AttrChangEvent += new CTable.AttrEventHandler(ShowPreviewAttr);
            cTable1.SizeChangEvent += new CTable.AttrEventHandler(CheckOverlap);
            cTable1.NameChangEvent += new CTable.AttrEventHandler(UserChangName);

            cPicture1.AttrChangEvent += new CPicture.AttrEventHandler(ShowPreviewAttr);
            cPicture1.SizeChangEvent += new CPicture.AttrEventHandler(CheckOverlap);
            cPicture1.NameChangEvent += new CPicture.AttrEventHandler(UserChangName);

            cCart1.AttrChangEvent += new CCart.AttrEventHandler(ShowPreviewAttr);
            cCart1.SizeChangEvent += new CCart.AttrEventHandler(CheckOverlap);
            cCart1.NameChangEvent += new CCart.AttrEventHandler(UserChangName);

            cTime1.AttrChangEvent += new CTime.AttrEventHandler(ShowPreviewAttr);
            cTime1.SizeChangEvent += new CTime.AttrEventHandler(CheckOverlap);
            cTime1.NameChangEvent += new CTime.AttrEventHandler(UserChangName);

            cTimer1.AttrChangEvent += new CTimer.AttrEventHandler(ShowPreviewAttr);
            cTimer1.SizeChangEvent += new CTimer.AttrEventHandler(CheckOverlap);
            cTimer1.NameChangEvent += new CTimer.AttrEventHandler(UserChangName);

            cClock1.AttrChangEvent += new CClock.AttrEventHandler(ShowPreviewAttr);
            cClock1.SizeChangEvent += new CClock.AttrEventHandler(CheckOverlap);
            cClock1.NameChangEvent += new CClock.AttrEventHandler(UserChangName);

            cLunar1.AttrChangEvent += new CLunar.AttrEventHandler(ShowPreviewAttr);
            cLunar1.SizeChangEvent += new CLunar.AttrEventHandler(CheckOverlap);
            cLunar1.NameChangEvent += new CLunar.AttrEventHandler(UserChangName);

            cTemperature1.AttrChangEvent += new CTemperature.AttrEventHandler(ShowPreviewAttr);
            cTemperature1.SizeChangEvent += new CTemperature.AttrEventHandler(CheckOverlap);
            cTemperature1.NameChangEvent += new CTemperature.AttrEventHandler(UserChangName);

            // D-prefixed controls send attribute changes to ShowPreviewForm, the handler the
            // picture and cart forms also use; size and name changes go to CheckOverlap and
            // UserChangName, as for the C controls.
            dSubtitle1.AttrChangEvent += new DSubtitle.AttrEventHandler(ShowPreviewForm);
            dSubtitle1.SizeChangEvent += new DSubtitle.AttrEventHandler(CheckOverlap);
            dSubtitle1.NameChangEvent += new DSubtitle.AttrEventHandler(UserChangName);

            dCart1.AttrChangEvent += new DCart.AttrEventHandler(ShowPreviewForm);
            dCart1.SizeChangEvent += new DCart.AttrEventHandler(CheckOverlap);
            dCart1.NameChangEvent += new DCart.AttrEventHandler(UserChangName);

            dTime1.AttrChangEvent += new DTime.AttrEventHandler(ShowPreviewForm);
            dTime1.SizeChangEvent += new DTime.AttrEventHandler( CheckOverlap);
            dTime1.NameChangEvent += new DTime.AttrEventHandler(UserChangName);

            dClock1.AttrChangEvent += new DClock.AttrEventHandler(ShowPreviewForm);
            dClock1.SizeChangEvent += new DClock.AttrEventHandler(CheckOverlap);
            dClock1.NameChangEvent += new DClock.AttrEventHandler(UserChangName);

            dTimer1.AttrChangEvent += new DTimer.AttrEventHandler(ShowPreviewForm);
            dTimer1.SizeChangEvent += new DTimer.AttrEventHandler(CheckOverlap);
            dTimer1.NameChangEvent += new DTimer.AttrEventHandler(UserChangName);

            // Its size changes go to UserChangSize, the handler the preview form's resize event
            // also uses.
            dProgram1.SizeChangEvent += new DProgram.AttrEventHandler(UserChangSize);
            dProgram1.NameChangEvent += new DProgram.AttrEventHandler(UserChangName);
        }

        /// <summary>
        /// Parses each string as a decimal byte value at the same index, so {"12","0","255"} gives
        /// {12,0,255}. "256" throws OverflowException and non-numeric text throws FormatException,
        /// ending the whole call; an empty array gives an empty result.
        /// </summary>
        private byte[] GetRandomBytes(string[] vals)
        {
            byte[] b = new byte[vals.Length];
            for (int i = 0; i < vals.Length; i++)
            {
                b[i] = System.Convert.ToByte(vals[i]);
               
            }
            return b;
        }

        private void SerialSendTimeOut()
        {
            // The flag is raised first, so the shared serial-send state is marked interrupted
            // before the error is shown and the send form is closed.
            ConstPara.C_SerialSend.SInterrupt = true;
            StringBuilder strTemp = new StringBuilder(255);
            // Reads the Message_Timeout key from the Message section of the language file into a
            // 255-character buffer; longer text is cut to fit, and a missing key yields the
            // default given here.
            SystemAPI.GetPrivateProfileString("Message", "Message_Timeout", "unknow", strTemp, strTemp.Capacity, ConstPara.LanguageFile);
            UserAPI.ShowError(UserAPI.UserErrorType.User,strTemp.ToString());
            // The send form is closed only while it is shown.
            if (UserSendForm.Visible)
            {
                UserSendForm.Close();
            }
        }

    }
}
