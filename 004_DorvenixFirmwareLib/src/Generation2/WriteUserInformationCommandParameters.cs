/*
 * Parameters that carry a UserInformationRecord, with all behaviour coming from the generic base.
 */
namespace Dorvenix.FirmwareLib.Generation2
{
    public class WriteUserInformationCommandParameters : SendRecordCommandParameters<UserInformationRecord>
    {
    }
}
