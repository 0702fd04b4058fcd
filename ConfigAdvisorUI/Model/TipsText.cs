/*
 * Holds help texts as complete RTF documents, one string constant per screen or test, for the
 * program to show next to the matching screen. Every constant opens with the same header: a font
 * table with one Arial entry, a negative left indent, justified 1.5-line paragraphs and 10-point
 * text. The class has no methods, so nothing here chooses or loads a text; the caller decides
 * which constant goes with which screen. Because the values are const, they are copied into every
 * assembly that uses them, so a change reaches those callers only after they are rebuilt.
 */
using System.Linq;

namespace ConfigAdvisorUI.Model
{
    /// <summary>
    /// A static holder of constants. The header, list and font markup is repeated word for word in
    /// each string rather than shared, so a style change has to be made in every constant by hand.
    /// </summary>
    public static class TipsText
    {
        /// <summary>
        /// These are verbatim strings, so each backslash reaches the RTF reader as written. A
        /// literal double quote would need doubling, and a literal brace or backslash in the text
        /// would need the RTF escapes \{, \} or \\. \li-540 moves the left margin 540 twips (0.375
        /// inch) left of normal. \sl360 with \slmult1 gives 360/240 = 1.5 times single spacing.
        /// \fs20 counts half-points, so 20 means 10-point text. RTF readers ignore the source line
        /// breaks; only \par starts a new paragraph.
        /// </summary>
        public const string ARS = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 
This screen logs radios discovered by the Automatic Registration Service (ARS). Configuration Advisor will automatically turn ARS on when it is possible and start listening for the registration messages sent by radios in the field. In addition, an option to query presence is available.\par
To configure radios to send registration messages, use GARLEVIK CPS. Go to Network -> Services in order to set ARS ID and Port.\par
P.S.: Reboot a radio usually does it send a registration message.\par
}";

        /// <summary>
        /// Here \fs20 is followed by a line break instead of a space. The break still ends the
        /// control word and is then dropped. If a text began with a digit, the delimiter would
        /// matter, because digits right after \fs20 would be read as part of its number.
        /// </summary>
        public const string DDMS = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20
This screen logs radios discovered by the Device Discovery and Mobility Service (DDMS). Configuration Advisor will automatically turn DDMS on when it is possible.\par
Use GARLEVIK DDMS Administrative Client in order to configure DDMS.\par
}";

        /// <summary>
        /// Two bulleted lists follow the intro. \pard resets paragraph formatting, and \pnlvlblt
        /// marks bullet numbering. Each item's {\pntext ...\tab} group holds the marker that
        /// readers without list support display. \fi-360 with \li720 makes a hanging indent: text
        /// sits 720 twips in and the first line starts 360 earlier, so the bullet lands at 360 and
        /// wrapped lines align at 720. The \pard\sl360\slmult1\qj paragraph between the lists ends
        /// the first list and restores body spacing with no indent.
        /// </summary>
        public const string SUBSCRIBER_CHECK_REACHABILITY = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 
This test aims to check if Configuration Advisor can reach a radio in the field using a local radio as a gateway to the CAI network. A local radio is a radio plugged into the computer\rquote s USB port or connected to it through Bluetooth.\par
If an error occurs between the Configuration Advisor and the local radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The local radio is powered on.\par
{\pntext\f2\'B7\tab}The computer correctly installed the radio and an \b IP connection\b0  was established.\par
{\pntext\f2\'B7\tab}There is a \b network route\b0  defining the local radio as a gateway to the CAI network.\par
\pard\sl360\slmult1\qj If an error occurs between the local and the remote radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The remote radio is powered on.\par
{\pntext\f2\'B7\tab}The remote radio is in the same \b CAI Network and CAI Group Network\b0  as the local radio (an easy way to check this, is press PTT button and see if they are communicating with each other).\par
{\pntext\f2\'B7\tab}The input settings (CAI Network and CAI Group Network) are correct.\f0\par
}";

        /// <summary>
        /// In this text the header's \fs20 runs straight into the first sentence on the same line.
        /// \rquote, \ldblquote and \rdblquote produce a typographic apostrophe and quotes, and \b
        /// ... \b0 toggles bold. Two spaces follow \b0 because the first is consumed as the control
        /// word's delimiter, which leaves one visible space.
        /// </summary>
        public const string SUBSCRIBER_SEND_TEXT_MESSAGE = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 This test aims to check if Configuration Advisor can send a text message to a radio in the field using a local radio as a gateway to the CAI network. A local radio is a radio plugged into the computer\rquote s USB port or connected to it through Bluetooth.\par
If an error occurs between the Configuration Advisor and the local radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The local radio is powered on.\par
{\pntext\f2\'B7\tab}The computer correctly installed the radio and an \b IP connection\b0  was established.\par
\pard\sl360\slmult1\qj If an error occurs between the local and the remote radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The remote radio is powered on.\par
{\pntext\f2\'B7\tab}The remote radio is in the same \b CAI Network and CAI Group Network\b0  as the local radio (an easy way to check this, is press PTT button and see if they are communicating with each other).\par
{\pntext\f2\'B7\tab}The input settings (CAI Network, CAI Group Network and \b TMS port\b0 ) are correct.\par
{\pntext\f2\'B7\tab}The CPS option \ldblquote\b Forward to PC\b0\rdblquote  is correctly enabled in the local radio.\f0\par
}";

        /// <summary>
        /// This text uses one numbered list instead of bullets: \pnlvlbody with \pndec and
        /// \pnstart1 asks for decimal numbering from 1. Each item also spells out its own number in
        /// {\pntext\f0 n.\tab}, and readers that fall back to pntext show those literal numbers.
        /// Adding, removing or moving an item therefore means renumbering every later pntext by
        /// hand; for example, inserting a new second item turns the current 2 to 5 into 3 to 6.
        /// </summary>
        public const string SUBSCRIBER_RECEIVE_TEXT_MESSAGE = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 The table on this screen logs text messages sent from radios in the field to a local radio used as a gateway to the CAI network. A local radio is a radio plugged into the computer\rquote s USB port or connected to it through Bluetooth.\par
If you send a message to the local radio and it does not appear in the table, please check:\par
\pard{\pntext\f0 1.\tab}{\*\pn\pnlvlbody\pnf0\pnindent0\pnstart1\pndec{\pntxta.}}
\fi-360\li720\sl360\slmult1\qj The local radio is powered on.\par
{\pntext\f0 2.\tab}The computer correctly installed the radio and an \b IP connection\b0  was established.\par
{\pntext\f0 3.\tab}The remote radio is in the same \b CAI Network and CAI Group Network\b0  as the local radio (an easy way to check this, is press PTT button and see if they are communicating with each other).\par
{\pntext\f0 4.\tab}The input settings (CAI Network, CAI Group Network and \b port\b0 ) are correct.\par
{\pntext\f0 5.\tab}The CPS option \ldblquote\b Foward to PC\b0\rdblquote  is correctly enabled in the local radio.\par
}";

        /// <summary>
        /// The layout matches SUBSCRIBER_SEND_TEXT_MESSAGE, with the port item naming a different
        /// port. The \f0 before the last \par returns to font 0, the default named by \deff0.
        /// </summary>
        public const string SUBSCRIBER_REQUEST_LOCATION = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 This test aims to check if Configuration Advisor can request and receive location messages from radios in the field using a local radio as a gateway to the CAI network. A local radio is a radio plugged into the computer\rquote s USB port or connected to it through Bluetooth.\par
If an error occurs between the Configuration Advisor and the local radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The local radio is powered on.\par
{\pntext\f2\'B7\tab}The computer correctly installed the radio and an \b IP connection\b0  was established.\par
\pard\sl360\slmult1\qj If an error occurs between the local and the remote radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The remote radio is powered on.\par
{\pntext\f2\'B7\tab}The remote radio is in the same \b CAI Network and CAI Group Network\b0  as the local radio (an easy way to check this, is press PTT button and see if they are communicating with each other).\par
{\pntext\f2\'B7\tab}The input settings (CAI Network, CAI Group Network and \b LRRP port\b0 ) are correct.\par
{\pntext\f2\'B7\tab}The CPS option \ldblquote\b Forward to PC\b0\rdblquote  is correctly enabled in the local radio.\f0\par
}";

        /// <summary>
        /// The LOCAL_MNIS_ texts use MNIS as the gateway instead of a local radio, so the first
        /// list checks the service and its network route. \pard\fi4 gives the separator paragraph a
        /// 4-twip first-line indent. The trailing \fs22 (22 half-points, 11-point) comes just
        /// before the final \par, so it affects only that paragraph mark.
        /// </summary>
        public const string LOCAL_MNIS_CHECK_REACHABILITY = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 
This test aims to check if Configuration Advisor can reach a radio in the field using MNIS as a gateway to the CAI network.\par
If an error occurs between the Configuration Advisor and MNIS, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj MNIS is running and configured correctly.\par
{\pntext\f2\'B7\tab}There is a \b network route\b0  defining MNIS as a gateway to the CAI network.\par
\pard\fi4\sl360\slmult1\qj If an error occurs between MNIS and the remote radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The remote radio is powered on.\par
{\pntext\f2\'B7\tab}The remote radio is in the same \b CAI Network and CAI Group Network\b0  as MNIS.\par
{\pntext\f2\'B7\tab}MNIS is configured correctly.\fs22\par
}";

        /// <summary>
        /// \tx360\tx720 on the first bulleted item sets tab stops at 360 and 720 twips, matching
        /// the hanging indent, so the \tab after each bullet lands on the text column. Later items
        /// in the same block inherit these stops because paragraph settings persist until the next
        /// \pard.
        /// </summary>
        public const string LOCAL_MNIS_SEND_TEXT_MESSAGE = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 
This test aims to check if Configuration Advisor can send a text message to a radio in the field using MNIS as a gateway to the CAI network.\par
If an error occurs between the Configuration Advisor and MNIS, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj\tx360\tx720 MNIS is running and configured correctly.\par
{\pntext\f2\'B7\tab}There is a \b network route\b0  defining MNIS as a gateway to the CAI network.\par
\pard\sl360\slmult1\qj If an error occurs between MNIS and the remote radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The remote radio is powered on.\par
{\pntext\f2\'B7\tab}The remote radio is in the same \b CAI Network and CAI Group Network\b0  as MNIS.\par
{\pntext\f2\'B7\tab}MNIS is configured correctly.\par
}";

        /// <summary>
        /// This text has a single bulleted list with no second section. The \f1 ... \f0 pair
        /// switches to font number 1 for the lead-in sentence only and returns to font 0 just
        /// before its colon.
        /// </summary>
        public const string LOCAL_MNIS_RECEIVE_TEXT_MESSAGE = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 
The table on this screen logs text messages sent from radios in the field to MNIS used as a gateway to the CAI network.\par
\f1 If you send a message to MNIS and it does not appear in the table, please check\f0 :\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj MNIS is running and configured correctly.\par
{\pntext\f2\'B7\tab}There is a \b network route\b0  defining MNIS as a gateway to the CAI network.\par
{\pntext\f2\'B7\tab}The remote radio is in the same \b CAI Network and CAI Group Network\b0  as MNIS.\par
}";

        /// <summary>
        /// The items match LOCAL_MNIS_SEND_TEXT_MESSAGE one for one, apart from the opening
        /// sentence. Here the first bullet block has no \tx tab stops, so marker spacing comes from
        /// the hanging indent alone.
        /// </summary>
        public const string LOCAL_MNIS_REQUEST_LOCATION = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 
This test aims to check if Configuration Advisor can request and receive location messages from radios in the field using MNIS as a gateway to the CAI network.\par
If an error occurs between the Configuration Advisor and MNIS, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj MNIS is running and configured correctly.\par
{\pntext\f2\'B7\tab}There is a \b network route\b0  defining MNIS as a gateway to the CAI network.\par
\pard\sl360\slmult1\qj If an error occurs between MNIS and the remote radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The remote radio is powered on.\par
{\pntext\f2\'B7\tab}The remote radio is in the same \b CAI Network and CAI Group Network\b0  as MNIS.\par
{\pntext\f2\'B7\tab}MNIS is configured correctly.\par
}";        

        /// <summary>
        /// The second list gains a fifth item about forwarding rules. \cf1 before that item's text
        /// selects colour 1 for it, and \f0 before the final \par returns to the default font.
        /// </summary>
        public const string REMOTE_MNIS_SEND_TEXT_MESSAGE = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 This test aims to check if Configuration Advisor can send a text message to a radio in the field using MNIS as a gateway to the CAI network.\par
If an error occurs between the Configuration Advisor and MNIS, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj MNIS is running and configured correctly.\par
{\pntext\f2\'B7\tab}There is a \b network route\b0  defining MNIS as a gateway to the CAI network.\par
\pard\sl360\slmult1\qj If an error occurs between MNIS and the remote radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The remote radio is powered on.\par
{\pntext\f2\'B7\tab}The remote radio is in the same \b CAI Network and CAI Group Network\b0  as MNIS.\par
{\pntext\f2\'B7\tab}MNIS is configured correctly.\par
{\pntext\f2\'B7\tab}\cf1 The option \ldblquote\b Forwarding Rules\b0\rdblquote  is correctly configured in MNIS Configuration Utility.\f0\par
}";

        /// <summary>
        /// The checks are those of LOCAL_MNIS_RECEIVE_TEXT_MESSAGE plus two more. The blank line
        /// before the closing brace only adds a line break to the string, which RTF readers ignore,
        /// so it creates no empty paragraph.
        /// </summary>
        public const string REMOTE_MNIS_RECEIVE_TEXT_MESSAGE = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 The table on this screen logs text messages sent from radios in the field to MNIS used as a gateway to the CAI network.\par
If you send a message to MNIS and it does not appear in the table, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj MNIS is running and configured correctly.\par
{\pntext\f2\'B7\tab}There is a \b network route\b0  defining MNIS as a gateway to the CAI network.\par
{\pntext\f2\'B7\tab}The remote radio is in the same \b CAI Network and CAI Group Network\b0  as MNIS.\par
{\pntext\f2\'B7\tab}MNIS is configured correctly.\par
{\pntext\f2\'B7\tab}The option \ldblquote\b Forwarding Rules\b0\rdblquote  is correctly configured in MNIS Configuration Utility.\cf1\f0\par

}";

        /// <summary>
        /// The text matches REMOTE_MNIS_SEND_TEXT_MESSAGE apart from the first sentence. Here \cf1
        /// comes after the last item's text, so the colour change covers only what follows, which
        /// is the final \par.
        /// </summary>
        public const string REMOTE_MNIS_REQUEST_LOCATION = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20 This test aims to check if Configuration Advisor can request and receive location messages from radios in the field using MNIS as a gateway to the CAI network.\par
If an error occurs between the Configuration Advisor and MNIS, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj MNIS is running and configured correctly.\par
{\pntext\f2\'B7\tab}There is a \b network route\b0  defining MNIS as a gateway to the CAI network.\par
\pard\sl360\slmult1\qj If an error occurs between MNIS and the remote radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The remote radio is powered on.\par
{\pntext\f2\'B7\tab}The remote radio is in the same \b CAI Network and CAI Group Network\b0  as MNIS.\par
{\pntext\f2\'B7\tab}MNIS is configured correctly.\par
{\pntext\f2\'B7\tab}The option \ldblquote\b Forwarding Rules\b0\rdblquote  is correctly configured in MNIS Configuration Utility.\cf1\f0\par
}";

        /// <summary>
        /// The shortest text: one paragraph with no list, so only the shared header and a single
        /// \par apply.
        /// </summary>
        public const string XRC_PN = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20
Configuration Advisor subscribes into XRC in order to receive radio presence information from it.\par
}";

        /// <summary>
        /// \cf2 at the end of the lead-in line changes the colour only for its \par. \cf0 at the
        /// start of the list returns to the automatic colour, so the items are drawn in the default
        /// colour. Site and registration checks take the place of the network-group checks used in
        /// the other texts.
        /// </summary>
        public const string XRC_SEND_TEXT_MESSAGE = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20
This test aims to check if Configuration Advisor can send a text message to a radio in the field through XRC.\par
If an error occurs between the Configuration Advisor and XRC, please check:\cf2\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj\cf0 XRC is powered on.\par
{\pntext\f2\'B7\tab}The \b network connection\b0  between Configuration Advisor and XRC is configured correctly.\par
\pard\sl360\slmult1\qj If an error occurs between XRC and the remote radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The remote radio is powered on.\par
{\pntext\f2\'B7\tab}The remote radio is in the same site as XRC.\par
{\pntext\f2\'B7\tab}The remote radio is registered in the XRC.\par
}";

        /// <summary>
        /// After the list, one paragraph holds three notes joined by \line, which breaks the line
        /// without ending the paragraph, so all three share one set of paragraph settings. Each
        /// note is wrapped in \highlight4 ... \highlight0, which turns the background highlight on
        /// and off around it. \cf3 ... \cf0 colours the whole paragraph. The \pard before the notes
        /// drops \qj, so they are not justified.
        /// </summary>
        public const string XRC_RECEIVE_TEXT_MESSAGE = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20
The table on this screen logs text messages sent from radios in the field through XRC.\par
If you send a message to XRC and it does not appear in the table, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj XRC is powered on and configured correctly.\par
{\pntext\f2\'B7\tab}The \b network connection\b0  between Configuration Advisor and XRC is configured correctly.\par
{\pntext\f2\'B7\tab}Configuration Advisor is registered in the XRC.\par
\pard\sl360\slmult1\cf3\highlight4 - Group messages are never forwarded by XRC to the application. Only messages sent to dispatch id are forwarded.\highlight0\line\highlight4 - A message is forwarded to the last application that sends a text message to, or a service availability for, the radio. Multiple applications cannot receive text messages from the same radio.\highlight0\line\highlight4 - If TMS IP Message Forward option is configured in XRC, only the application listening at the specified IP address and port will receive text messages.\cf0\highlight0\par

}";

        /// <summary>
        /// The structure and colour switches match XRC_SEND_TEXT_MESSAGE, with a fourth
        /// remote-radio check about GPS capability. A format change made in one of the two is not
        /// carried into the other.
        /// </summary>
        public const string XRC_REQUEST_LOCATION = @"{\rtf1\ansi\ansicpg1252\deff0\deflang1033{\fonttbl{\f0\fnil\fcharset0 Arial;}}
{\*\generator Msftedit 5.41.21.2510;}\viewkind4\uc1\pard\li-540\sl360\slmult1\qj\lang9\fs20
This test aims to check if Configuration Advisor can request and receive location messages from radios in the field through XRC.\par
If an error occurs between the Configuration Advisor and XRC, please check:\cf2\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj\cf0 XRC is powered on.\par
{\pntext\f2\'B7\tab}The \b network connection\b0  between Configuration Advisor and XRC is configured correctly.\par
\pard\sl360\slmult1\qj If an error occurs between XRC and the remote radio, please check:\par
\pard{\pntext\f2\'B7\tab}{\*\pn\pnlvlblt\pnf2\pnindent360{\pntxtb\'B7}}\fi-360\li720\sl360\slmult1\qj The remote radio is powered on.\par
{\pntext\f2\'B7\tab}The remote radio is in the same site as XRC.\par
{\pntext\f2\'B7\tab}The remote radio is registered in the XRC.\par
{\pntext\f2\'B7\tab}The remote radio is configured as a \b GPS Capable Radio\b0  in Connect Plus Network Manager.\par
}";
    }
}
