/*
 * Declares two enums: a stop/running state and two send-button names.
 */
namespace Text2Label
{
    enum Print_Send_Status
    {
        Stop,
        Running
    }

    enum Send_Button_name
    {
        ButtonSendText,
        ButtonSendFile
    }
}
