/*
 * Converts between the UserInformation model and device records in both directions. CreateRecord
 * builds a UserInformation2_1 XML document, serializes it, and stores its UTF-8 bytes in a
 * UserInformationRecord. The public Create checks the runtime type of a Record and passes it to
 * one of two private overloads. One overload parses those XML bytes back; the other copies fields
 * from an SC1 Firmware2_0 record.
 */
using System;
using System.Text;

using Dorvenix.CoreLib;
using Dorvenix.FirmwareLib;
using Dorvenix.FirmwareLib.Generation2;
using SC1 = Dorvenix.FirmwareLib.Generation2.SC1;
using UserInformation2_1 = Dorvenix.SchemasLib.UserInformation2_1;

namespace Dorvenix.DeviceLib
{
    public static class UserInformationHelper
    {
        public static UserInformationRecord CreateRecord(
            UserInformation ui)
        {
            // Sailor and Boat use nested initializers without new, so they set members on objects
            // the new document already holds, and those objects must be non-null after
            // construction. Lookup turns the boat class description into a schema BoatClass value.
            var doc = new UserInformation2_1.UserInformation
                          {
                              Sailor = { 
                                  firstName = ui.FirstName,
                                  lastName = ui.LastName,
                                  yachtClub = ui.YachtClub },
                              Boat = { 
                                  name = ui.BoatName,
                                  @class = BoatClassParser.Instance().Lookup(
                                      ui.BoatClassDescription),
                                  sailNo = ui.SailNo,
                                  hullNo = ui.HullNo }
                          };
            var xd = FileHelper.SerializeToXml(doc);
            // The record stores the InnerXml text encoded as UTF-8; the XML overload of Create
            // reads these bytes back through FileHelper.GetFile.
            var record = new UserInformationRecord
            {
                UserInformationBytes = Encoding.UTF8.GetBytes(xd.InnerXml)
            };
            return record;
        }

        public static UserInformation Create(
            Record record)
        {
            if (record == null) 
                throw new ArgumentNullException("record");

            UserInformation userInformation;
            // The UserInformationRecord type is tested first, then the SC1 Firmware2_0 record; any
            // other Record type throws InvalidOperationException naming its type.
            var secondGenRecord = record as UserInformationRecord;
            if (secondGenRecord != null)
                userInformation = Create(secondGenRecord);
            else if (record is SC1.Firmware2_0.UserInformationRecord)
                userInformation = Create(
                    (SC1.Firmware2_0.UserInformationRecord)record);
            else
                throw new InvalidOperationException(
                    String.Format(
                        "The record of type {0} cannot be loaded.",
                        record.GetType()));
            return userInformation;
        }

        private static UserInformation Create(
            SC1.Firmware2_0.UserInformationRecord record)
        {
            if (record == null) throw new ArgumentNullException("record");
            // The boat class is not read from this record, so the description is always the one
            // for BoatClass.Unknown.
            string boatClassDescription = BoatClassParser.Instance().GetDescription(
                UserInformation2_1.BoatClass.Unknown);
            // HullNo comes before SailNo here, matching the argument order used by the XML
            // overload.
            return new UserInformation(record.FirstName,
                                       record.LastName,
                                       record.YachtClub,
                                       record.BoatName,
                                       boatClassDescription,
                                       record.HullNo,
                                       record.SailNo);
        }

        private static UserInformation Create(
            UserInformationRecord record)
        {
            // This stays null when there are no bytes or parsing fails, which leads to the blank
            // fallback below.
            UserInformation userInformation = null;
            if (record == null) throw new ArgumentNullException("record");

            if (record.UserInformationBytes != null)
            {
                UserInformation2_1.UserInformation userInformationXml = null;
                var exceptionOccurred = false;
                // Any exception from GetFile is caught and only sets the flag, so the caller gets
                // the blank result rather than an error.
                try
                {
                    userInformationXml = 
                        FileHelper.GetFile<UserInformation2_1.UserInformation>(
                        record.UserInformationBytes);
                }
                catch
                {
                    exceptionOccurred = true;
                }
                if (!exceptionOccurred)
                {
                    // This maps the schema BoatClass value back to its description, the reverse of
                    // the Lookup done in CreateRecord.
                    var boatClassDescription = 
                        BoatClassParser.Instance().GetDescription(
                        userInformationXml.Boat.@class);
                    userInformation = new UserInformation(
                        userInformationXml.Sailor.firstName,
                        userInformationXml.Sailor.lastName,
                        userInformationXml.Sailor.yachtClub,
                        userInformationXml.Boat.name,
                        boatClassDescription,
                        userInformationXml.Boat.hullNo,
                        userInformationXml.Boat.sailNo);
                }
            }

            // The fallback uses empty strings for every text field and 0 for the hull number, so
            // this overload never returns null.
            if (userInformation == null)
                userInformation = new UserInformation(string.Empty,
                                                      string.Empty,
                                                      string.Empty,
                                                      string.Empty,
                                                      string.Empty,
                                                      0,
                                                      string.Empty);
            return userInformation;
        }
    }
}
