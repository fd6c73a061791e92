#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace PrideTia.Protobufs {

  #region Enums
  /// <summary>
  /// Top level VALMETRA Resources
  /// </summary>
  public enum VALMETRAResources {
    /// <summary>
    /// Zero is the proto3 default, so an unset resource field decodes as ValmetraEmpty; keep it as
    /// the "no resource" value. The numbers are what goes on the wire, so renumbering or reusing a
    /// value breaks peers built against the old numbers. The OriginalName strings are the names the
    /// protobuf JSON formatter writes and accepts, so they must keep the .proto spelling.
    /// </summary>
    [pbr::OriginalName("VALMETRA_EMPTY")] ValmetraEmpty = 0,
    /// <summary>
    /// Each top-level resource has its own subresource enum below, and those enums all restart at
    /// 0. A subresource number by itself therefore names different operations in different enums,
    /// for example 3 is HISTORICAL_VITALS_UPLOAD for vitals but IMAGE_DELETE for images.
    /// </summary>
    [pbr::OriginalName("VITALS")] Vitals = 1,
    [pbr::OriginalName("IMAGE")] Image = 2,
    [pbr::OriginalName("PATIENT")] Patient = 3,
    [pbr::OriginalName("AUTHENTICATION")] Authentication = 4,
    [pbr::OriginalName("KEEP_ALIVE")] KeepAlive = 5,
    [pbr::OriginalName("NOTE")] Note = 6,
    [pbr::OriginalName("CHAT")] Chat = 7,
    [pbr::OriginalName("ADMIN")] Admin = 8,
    [pbr::OriginalName("LOCATION")] Location = 9,
    /// <summary>
    /// Proto3 keeps numbers not listed here as unnamed enum values instead of rejecting them. Code
    /// switching on this enum needs a default branch for values added by newer peers.
    /// </summary>
    [pbr::OriginalName("NOTIFICATION")] Notification = 10,
  }

  /// <summary>
  /// VITALS Subresources
  /// </summary>
  public enum VALMETRAVitalsSubResources {
    /// <summary>
    /// Set lock bit for a DSN
    /// </summary>
    [pbr::OriginalName("ACQUIRE_LOCK")] AcquireLock = 0,
    /// <summary>
    /// Clear lock bit for a DSN
    /// </summary>
    [pbr::OriginalName("RELEASE_LOCK")] ReleaseLock = 1,
    /// <summary>
    /// Request a list of active DSNs
    /// </summary>
    [pbr::OriginalName("GET_DSN")] GetDsn = 2,
    /// <summary>
    /// Upload historical (or realtime) vitals to server
    /// </summary>
    [pbr::OriginalName("HISTORICAL_VITALS_UPLOAD")] HistoricalVitalsUpload = 3,
    /// <summary>
    /// Upload current vitals (even if chart isn't locked)
    /// </summary>
    [pbr::OriginalName("LIVE_VITALS_UPLOAD")] LiveVitalsUpload = 4,
    /// <summary>
    /// Request a set of vitals from server (starting at
    /// current top)
    /// </summary>
    [pbr::OriginalName("VITALS_REQUEST")] VitalsRequest = 5,
    /// <summary>
    /// Broadcast a set of vitals from a locked device to all
    /// subscribers
    /// </summary>
    [pbr::OriginalName("LIVE_VITALS_BROADCAST")] LiveVitalsBroadcast = 6,
    /// <summary>
    /// Upload additional vitals associated with report id
    /// (other than SR)
    /// </summary>
    [pbr::OriginalName("ADDITIONAL_FILE_UPLOAD")] AdditionalFileUpload = 7,
    /// <summary>
    /// Request a change in the broadcast mode for a given device
    /// </summary>
    [pbr::OriginalName("SET_BROADCAST_MODE")] SetBroadcastMode = 8,
    /// <summary>
    /// Request historical vitals from server
    /// </summary>
    [pbr::OriginalName("HISTORICAL_VITALS_REQUEST")] HistoricalVitalsRequest = 9,
    /// <summary>
    /// Request an instant 30 second trend from NIBP, SpO2 and EtCo2
    /// </summary>
    [pbr::OriginalName("QUICK_TREND_REQUEST")] QuickTrendRequest = 10,
    /// <summary>
    /// Upload command to be distributed to the devices with this DSN
    /// </summary>
    [pbr::OriginalName("DEVICE_COMMAND_UPLOAD")] DeviceCommandUpload = 11,
    /// <summary>
    /// Broadcast commands to the devices
    /// </summary>
    [pbr::OriginalName("DEVICE_COMMAND_BROADCAST")] DeviceCommandBroadcast = 12,
    /// <summary>
    /// Same as HISTORICAL_VITALS_UPLOAD but uses the combined vitals
    /// format
    /// </summary>
    [pbr::OriginalName("HISTORICAL_VITALS_COMBINED_UPLOAD")] HistoricalVitalsCombinedUpload = 13,
    /// <summary>
    /// Broadcast the response to a request for device commands
    /// </summary>
    [pbr::OriginalName("DEVICE_RESPONSE_BROADCAST")] DeviceResponseBroadcast = 14,
    /// <summary>
    /// Request or upload snapshots for a historical session
    /// </summary>
    [pbr::OriginalName("SNAPSHOTS")] Snapshots = 15,
    /// <summary>
    /// Request or upload high res ecg for a historical session
    /// </summary>
    [pbr::OriginalName("HIGH_RES_ECG")] HighResEcg = 16,
  }

  /// <summary>
  /// IMAGE Subresources
  /// </summary>
  public enum VALMETRAImageSubResources {
    /// <summary>
    /// Upload image from mobile device to server
    /// </summary>
    [pbr::OriginalName("IMAGE_UPLOAD")] ImageUpload = 0,
    /// <summary>
    /// Request an image from the server
    /// </summary>
    [pbr::OriginalName("IMAGE_REQUEST")] ImageRequest = 1,
    /// <summary>
    /// Request of list of images associated with a given
    /// session
    /// </summary>
    [pbr::OriginalName("GET_IMAGE_FILE_LIST")] GetImageFileList = 2,
    /// <summary>
    /// ImageDelete is 3 on the wire. Legacy entries such as LABEL_CHANGE stay listed so that their
    /// numbers are not reused for a new operation that older clients would still send with the old
    /// meaning.
    /// </summary>
    [pbr::OriginalName("IMAGE_DELETE")] ImageDelete = 3,
    /// <summary>
    /// Change the image label. LEGACY, do not use with newer
    /// protocol buffers version. Unique file name is based upon DateTime.Now.Ticks. There is
    /// only a 5% chance of mobile users getting the same ticks value when saving images,
    /// despite the very small chance of collision, this has been an issue in the past. We
    /// have created new resources that use the newly added uiid fields to circumvent these
    /// collisions. See LABEL_CHANGE_WITH_UIID for newer alternative.
    /// </summary>
    [pbr::OriginalName("LABEL_CHANGE")] LabelChange = 4,
    /// <summary>
    /// Request a label associated with a file ID
    /// </summary>
    [pbr::OriginalName("LABEL_REQUEST")] LabelRequest = 5,
    /// <summary>
    /// Create a new label for the associated file ID
    /// </summary>
    [pbr::OriginalName("LABEL_CREATE")] LabelCreate = 6,
    /// <summary>
    /// Request a label to go along with an image by using the UIID field
    /// to circumvent collisions seen with DateTime.Now.Ticks.
    /// </summary>
    [pbr::OriginalName("LABEL_REQUEST_WITH_UIID")] LabelRequestWithUiid = 7,
    /// <summary>
    /// Change the label associated with an image by using the UIID field
    /// to circumvent collisions seen with DateTime.Now.Ticks.
    /// </summary>
    [pbr::OriginalName("LABEL_CHANGE_WITH_UIID")] LabelChangeWithUiid = 8,
  }

  /// <summary>
  /// NOTE Subresources
  /// </summary>
  public enum VALMETRANoteSubResources {
    /// <summary>
    /// Upload note from mobile to server
    /// </summary>
    [pbr::OriginalName("NOTE_UPLOAD_UIID")] NoteUploadUiid = 0,
    /// <summary>
    /// Request list of notes associated with given session
    /// </summary>
    [pbr::OriginalName("GET_NOTE_FILE_LIST")] GetNoteFileList = 1,
    /// <summary>
    /// GetNoteListWithData is 2. NOTE_UPLOAD (4) is legacy but stays listed so its number is not
    /// taken by a different operation.
    /// </summary>
    [pbr::OriginalName("GET_NOTE_LIST_WITH_DATA")] GetNoteListWithData = 2,
    /// <summary>
    /// Delete a note
    /// </summary>
    [pbr::OriginalName("NOTE_DELETE")] NoteDelete = 3,
    /// <summary>
    /// LEGACY (Depreciated. Use NOTE_UPLOAD_UIID instead)
    /// Upload a note with legacy version 1 file format and save
    /// it as if it were coming from the device. DateTime.Now.Ticks is used
    /// as unique ID and thus susceptible to collisions with notes uploaded
    /// by mobile devices. Please use NOTE_UPLOAD_UIID instead as it resolves
    /// this issue.
    /// </summary>
    [pbr::OriginalName("NOTE_UPLOAD")] NoteUpload = 4,
  }

  /// <summary>
  /// CHAT Subresources
  /// </summary>
  public enum VALMETRAChatSubResources {
    /// <summary>
    /// ChatUploadMessage is the zero value and is what an unset chat subresource decodes to. A
    /// broadcast must set 1 explicitly.
    /// </summary>
    [pbr::OriginalName("CHAT_UPLOAD_MESSAGE")] ChatUploadMessage = 0,
    [pbr::OriginalName("CHAT_BROADCAST_MESSAGE")] ChatBroadcastMessage = 1,
  }

  /// <summary>
  /// AUTHENTICATION Subresources
  /// </summary>
  public enum VALMETRAAuthenticationSubResources {
    /// <summary>
    /// Authenticate a user
    /// </summary>
    [pbr::OriginalName("AUTHENTICATE_USING_NAME_AND_PASS")] AuthenticateUsingNameAndPass = 0,
  }

  /// <summary>
  /// KEEP_ALIVE Subresources
  /// </summary>
  public enum VALMETRAKeepAliveSubResources {
    /// <summary>
    /// Used to determine if connection is still alive.
    /// Higher bandwidth modes will depreciate this
    /// resource by piggy-backing on already existing
    /// vitals or location uploads
    /// </summary>
    [pbr::OriginalName("KEEP_ALIVE_COMMAND")] KeepAliveCommand = 0,
  }

  /// <summary>
  /// LOCATION Subresources
  /// </summary>
  public enum VALMETRALocationSubResources {
    /// <summary>
    /// LocationEmpty holds 0 as the unset value, so an absent field is never taken as a status
    /// report.
    /// </summary>
    [pbr::OriginalName("LOCATION_EMPTY")] LocationEmpty = 0,
    [pbr::OriginalName("LOCATION_STATUS")] LocationStatus = 1,
  }

  /// <summary>
  /// NOTIFICATION Subresources
  /// </summary>
  public enum VALMETRANotificationSubResources {
    /// <summary>
    /// Set is the zero value, so a message that leaves this field unset decodes as SET, not as an
    /// absent operation. Unlike the resource enums, there is no empty entry to tell the two apart.
    /// </summary>
    [pbr::OriginalName("SET")] Set = 0,
    [pbr::OriginalName("DELETE")] Delete = 1,
    [pbr::OriginalName("GET")] Get = 2,
    [pbr::OriginalName("ALERT")] Alert = 3,
  }

  /// <summary>
  /// PATIENT Subresources
  /// </summary>
  public enum VALMETRAPatientSubResources {
    /// <summary>
    /// PID-based file transactions
    /// </summary>
    [pbr::OriginalName("GET_PATIENT_LIST")] GetPatientList = 0,
    /// <summary>
    /// SET_PATIENT_ID belongs to the PID-based group commented above. The FID-based group starts at
    /// GET_PATIENT_INFO (2).
    /// </summary>
    [pbr::OriginalName("SET_PATIENT_ID")] SetPatientId = 1,
    /// <summary>
    /// FID-based file transactions
    /// </summary>
    [pbr::OriginalName("GET_PATIENT_INFO")] GetPatientInfo = 2,
    [pbr::OriginalName("SET_PATIENT_INFO")] SetPatientInfo = 3,
    [pbr::OriginalName("GET_PATIENT_ID")] GetPatientId = 4,
    /// <summary>
    /// Request a list of patients associated with this session
    /// </summary>
    [pbr::OriginalName("GET_PATIENT_FILE_LIST")] GetPatientFileList = 5,
    /// <summary>
    /// Request the contents of specified file (base 64-encoded).
    /// May be amongst request, response, etc.
    /// </summary>
    [pbr::OriginalName("GET_FILE_CONTENTS")] GetFileContents = 6,
    /// <summary>
    /// Next Generation folder implementation
    /// Request patient information from the local Network File
    /// System
    /// </summary>
    [pbr::OriginalName("GET_HISTORICAL_PATIENT_INFO")] GetHistoricalPatientInfo = 7,
    /// <summary>
    /// Request local infor be saved to Network File System
    /// </summary>
    [pbr::OriginalName("SET_HISTORICAL_PATIENT_INFO")] SetHistoricalPatientInfo = 8,
    /// <summary>
    /// Archive patients (move to archive folder)
    /// </summary>
    [pbr::OriginalName("ARCHIVE_PATIENT")] ArchivePatient = 9,
    /// <summary>
    /// Change the patient ID
    /// </summary>
    [pbr::OriginalName("CHANGE_PATIENT_ID")] ChangePatientId = 10,
    /// <summary>
    /// Merge two patients (removing initial) at the device level
    /// </summary>
    [pbr::OriginalName("MERGE_PATIENTS")] MergePatients = 11,
    /// <summary>
    /// Delete a patient
    /// </summary>
    [pbr::OriginalName("DELETE_PATIENT")] DeletePatient = 12,
    /// <summary>
    /// Create a new patient
    /// </summary>
    [pbr::OriginalName("ADD_PATIENT")] AddPatient = 13,
    /// <summary>
    /// New for pagination.
    /// Request patient information from the network server
    /// </summary>
    [pbr::OriginalName("GET_PATIENT_INFO_NO_DEVICE")] GetPatientInfoNoDevice = 14,
    /// <summary>
    /// Change the patient ID. Only supported in the new patient
    /// serverdata architecture. Accepts an instanceId to
    /// apply changes
    /// </summary>
    [pbr::OriginalName("CHANGE_PATIENT_ID_WITH_INSTANCE_ID")] ChangePatientIdWithInstanceId = 15,
    /// <summary>
    /// Sets the last known nfo run time
    /// </summary>
    [pbr::OriginalName("SET_NFO_RUN_TIME")] SetNfoRunTime = 16,
    /// <summary>
    /// Gets the last known nfo run time
    /// </summary>
    [pbr::OriginalName("GET_NFO_RUN_TIME")] GetNfoRunTime = 17,
  }

  /// <summary>
  /// Common Resources
  /// </summary>
  public enum CommonResources {
    /// <summary>
    /// Zero is the unset value. Empty keeps a missing common resource from reading as BANDWIDTH.
    /// </summary>
    [pbr::OriginalName("EMPTY")] Empty = 0,
    /// <summary>
    /// Use BandwidthLevel message
    /// </summary>
    [pbr::OriginalName("BANDWIDTH")] Bandwidth = 1,
    /// <summary>
    /// Use FindMessage
    /// </summary>
    [pbr::OriginalName("FIND")] Find = 2,
    /// <summary>
    /// Use KeyMessage
    /// </summary>
    [pbr::OriginalName("KEY")] Key = 3,
    /// <summary>
    /// Use FriendlyId Message
    /// </summary>
    [pbr::OriginalName("FRIENDLY_ID")] FriendlyId = 4,
    /// <summary>
    /// Use PatientId Message
    /// </summary>
    [pbr::OriginalName("PATIENT_ID")] PatientId = 5,
    /// <summary>
    /// Uses Timestamp message
    /// </summary>
    [pbr::OriginalName("TIME")] Time = 6,
    /// <summary>
    /// Uses WifiProfile
    /// </summary>
    [pbr::OriginalName("WIFI_PROFILE")] WifiProfile = 7,
    /// <summary>
    /// Uses MeweDeviceInfo
    /// </summary>
    [pbr::OriginalName("VERSION_INFO")] VersionInfo = 8,
    /// <summary>
    /// Used for securing mobile application
    /// </summary>
    [pbr::OriginalName("PIN")] Pin = 9,
  }

  /// <summary>
  /// These numbers are independent of the other subresource enums. Add new admin operations with
  /// new numbers rather than reordering, since the number is what is sent.
  /// </summary>
  public enum VALMETRAAdminSubResources {
    /// <summary>
    /// AdminManageUser is the zero value, so an unset admin subresource reads as a manage-user
    /// request. There is no neutral entry here.
    /// </summary>
    [pbr::OriginalName("ADMIN_MANAGE_USER")] AdminManageUser = 0,
    [pbr::OriginalName("ADMIN_GET_USER_LIST")] AdminGetUserList = 1,
    [pbr::OriginalName("ADMIN_GET_ROLE")] AdminGetRole = 2,
  }

  /// <summary>
  /// Possible WiSync device messages
  /// </summary>
  public enum WiSyncResources {
    /// <summary>
    /// Zero is the unset value, so an empty WiSync message never reads as an advertise or a beacon.
    /// </summary>
    [pbr::OriginalName("WISYNC_EMPTY")] WisyncEmpty = 0,
    /// <summary>
    /// Used to advertise AS over broadcast message
    /// </summary>
    [pbr::OriginalName("WISYNC_ADVERTISE")] WisyncAdvertise = 1,
    /// <summary>
    /// Used to advertise web socket server address over
    /// broadcast message
    /// </summary>
    [pbr::OriginalName("WISYNC_BEACON")] WisyncBeacon = 2,
    /// <summary>
    /// Not currently implemented.
    /// </summary>
    [pbr::OriginalName("WISYNC_STATUS")] WisyncStatus = 3,
  }

  /// <summary>
  /// Possible Bandwidth Levels. May want to allow for a flexible payload
  /// in bandwidth at some point (int style)
  /// </summary>
  public enum BandwidthLevel {
    /// <summary>
    /// BandwidthStop is the zero value, so an absent bandwidth level reads as stop, not as auto.
    /// Auto is 4 and has to be sent explicitly.
    /// </summary>
    [pbr::OriginalName("BANDWIDTH_STOP")] BandwidthStop = 0,
    [pbr::OriginalName("BANDWIDTH_LOW")] BandwidthLow = 1,
    [pbr::OriginalName("BANDWIDTH_MEDIUM")] BandwidthMedium = 2,
    [pbr::OriginalName("BANDWIDTH_HIGH")] BandwidthHigh = 3,
    [pbr::OriginalName("BANDWIDTH_AUTO")] BandwidthAuto = 4,
  }

  /// <summary>
  /// Possible Find Phone States
  /// </summary>
  public enum FindState {
    /// <summary>
    /// FindStop is the zero value, so an unset find state reads as stop. Only an explicit 1 starts
    /// it.
    /// </summary>
    [pbr::OriginalName("FIND_STOP")] FindStop = 0,
    [pbr::OriginalName("FIND_START")] FindStart = 1,
  }

  #endregion

}

#pragma warning restore 1591, 0612, 3021
#endregion Designer generated code
