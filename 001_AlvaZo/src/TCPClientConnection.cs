using System;
using System.Collections.Generic;

namespace AlvaZo
{
	/* This class encapsulates the state kept for each tcp client connection created
	 * */

	class TCPClientConnection
	{
        // states of the data upload state machine
        internal const byte H_STATUS_IDLE = 1;
        internal const byte H_STATUS_GET_LOCK = 2;
        internal const byte H_STATUS_GETTING_LOCK = 3;
        internal const byte H_STATUS_GET_DSN = 4;
        internal const byte H_STATUS_GETTING_DSN = 5;
        internal const byte H_STATUS_GET_DATA = 6;
        internal const byte H_STATUS_GETTING_DATA = 7;
        internal const byte H_STATUS_SEND_DATA = 8;
        internal const byte H_STATUS_SENDING_DATA = 9;
        internal const byte H_STATUS_RELEASE_LOCK = 10;
        internal const byte H_STATUS_RELEASING_LOCK = 11;
        internal const byte H_STATUS_GET_LOCK_DELAY = 12;
        internal const byte H_STATUS_GETTING_DATA_ERROR = 13;
        internal const byte H_STATUS_SEND_WAVEFORM_DATA = 14;
        internal const byte H_STATUS_SENDING_WAVEFORM_DATA = 15;
        internal const byte H_STATUS_SEND_OTHER_DATA = 16;
        internal const byte H_STATUS_SENDING_OTHER_DATA = 17;

        // states of the get patient id state machine
        internal const byte G_ID_STATUS_NO_PATIENT_ID = 1;
        internal const byte G_ID_STATUS_GET_PATIENT_ID = 2;
        internal const byte G_ID_STATUS_GETTING_PATIENT_ID = 3;
        internal const byte G_ID_STATUS_GET_PATIENT_ID_DELAY = 4;
        internal const byte G_ID_STATUS_GET_PATIENT_ID_SUCCESS = 5;

        // states of the get info state machine
        internal const byte G_INFO_STATUS_NOT_READY = 0;
        internal const byte G_INFO_STATUS_GET_PATIENT_INFO = 1;
        internal const byte G_INFO_STATUS_GETTING_PATIENT_INFO = 2;
        internal const byte G_INFO_STATUS_GET_PATIENT_INFO_DELAY = 3;

        // states of the set id state machine
        internal const byte S_ID_STATUS_NOT_READY = 0;
        internal const byte S_ID_STATUS_IDLE = 1;
        internal const byte S_ID_STATUS_SET_PATIENT_ID = 2;
        internal const byte S_ID_STATUS_SETTING_PATIENT_ID = 3;
        internal const byte S_ID_STATUS_SET_PATIENT_ID_SUCCESS = 4;
        internal const byte S_ID_STATUS_SET_PATIENT_ID_ERROR = 5;
        internal const byte S_ID_STATUS_CHANGE_PATIENT_ID = 6;
        internal const byte S_ID_STATUS_CHANGING_PATIENT_ID = 7;

        // states of the set info state machine
        internal const byte S_INFO_STATUS_NOT_READY = 0;
        internal const byte S_INFO_STATUS_IDLE = 1;
        internal const byte S_INFO_STATUS_SET_PATIENT_INFO = 2;
        internal const byte S_INFO_STATUS_SETTING_PATIENT_INFO = 3;
        internal const byte S_INFO_STATUS_SET_PATIENT_INFO_SUCCESS = 4;
        internal const byte S_INFO_STATUS_SET_PATIENT_INFO_ERROR = 5;

        // states of the set image state machine
        internal const byte S_IMAGE_STATUS_IDLE = 0;
        internal const byte S_IMAGE_STATUS_SEND_IMAGE_DATA = 1;
        internal const byte S_IMAGE_STATUS_SENDING_IMAGE_DATA = 2;
        internal const byte S_IMAGE_STATUS_SEND_IMAGE_DATA_SUCCESS = 3;
        internal const byte S_IMAGE_STATUS_SEND_IMAGE_DATA_ERROR = 4;

        // states of the set note state machine
        internal const byte S_NOTE_STATUS_IDLE = 0;
        internal const byte S_NOTE_STATUS_SEND_NOTE_DATA = 1;
        internal const byte S_NOTE_STATUS_SENDING_NOTE_DATA = 2;
        internal const byte S_NOTE_STATUS_SEND_NOTE_DATA_SUCCESS = 3;
        internal const byte S_NOTE_STATUS_SEND_NOTE_DATA_ERROR = 4;

        // states of the get trend state machine
        internal const byte G_TREND_STATUS_NOT_READY = 0;
        internal const byte G_TREND_STATUS_IDLE = 1;
        internal const byte G_TREND_STATUS_GET_TREND_DATA = 2;
        internal const byte G_TREND_STATUS_GETTING_TREND_DATA = 3;
        internal const byte G_TREND_STATUS_GET_TREND_DATA_ERROR = 4;

        // states of the set additional file upload state machine
        internal const byte S_ADDITIONAL_FILE_UPLOAD_STATUS_IDLE = 0;
        internal const byte S_ADDITIONAL_FILE_UPLOAD_STATUS_SEND_DATA = 1;
        internal const byte S_ADDITIONAL_FILE_UPLOAD_STATUS_SENDING_DATA = 2;
        internal const byte S_ADDITIONAL_FILE_UPLOAD_STATUS_SEND_DATA_ERROR = 3;

        internal bool		uploadDataEnabled;
        internal uint       packetlength;
        internal byte       deviceType;                             // device type of the patient (0:monitor, 1:PC)
        internal object		dataUploadBufferLock;					// lock for accessing data buffers to be uploaded
        internal bool       lockAcquired;                           // have we acquired lock for uploading?
        internal bool       dsnAcquired;                            // have we acquired dsn for uploading?
        internal uint       lastUploadedDsn;                        // we need to stop live upload if this dsn is being uploaded from events
        internal uint       lastWaveformDsn;                        // lateest dsn for the snapshot to be saved 
        internal uint       historicalPacketCounter;                // tells how many historical packets are there to be uploaded
        internal uint       historicalDataStatus;                   // status of data being uploaded
        internal DateTime	historicalDataTimeStamp;                // to check delay in acquiring lock
        internal DateTime	lastUploadTimeStamp;					// to check when was the last data uploaded
		internal uint		validHistoricalDataLength;              // length of valid historical data to be uploaded
		internal byte[]		historicalDataBuffer;					// buffer for historical data
		internal uint		validLookupTableDataLength;				// data length of lookup table
		internal byte[]		lookupTableDataBuffer;					// data buffer for lookup table
		internal uint		validWaveformDataLength;				// length of waveform data to be uploaded
		internal byte[]		waveformDataBuffer;						// buffer for waveform data
        internal byte       totalStatusPackets;
        internal byte       totalWavePackets;
        internal List<HistoricalDataObject> historicalStatusObjects;
        internal List<HistoricalDataObject> historicalWaveformObjects;
        internal List<HistoricalDataObject> historicalOtherObjects;     //other histotical objects

        internal uint		validLiveDataLength;					// valid length of live data buffer
        internal byte[]		liveDataBuffer;                         // live data to be uploaded
        internal List<HistoricalDataObject> liveDataObjects;             // live data objects to be uploaded
        internal int        livePacketCounter;                          // how many live packets there are in the buffer 

        internal uint       trendDataFromServerStatus;              // trend data from server
        internal DateTime   trendDataTimeStamp;                     // to check for get lock delay

        internal bool       uploadImageAvailable;
        internal byte[]     uploadImageData;                        // if there is image to be uploaded
        internal uint       uploadImageStatus;
        internal uint       uploadImageOffset;                      // offset for multiple image packet uploads
        internal DateTime   uploadImageTimeStamp;
        internal long       uploadImageLength;
        internal byte[]     uploadImageId;

        internal bool       uploadNoteAvailable;
        internal byte[]     uploadNoteData;                         // if there is Note to be uploaded
        internal uint       uploadNoteStatus;
        internal DateTime   uploadNoteTimeStamp;
        internal uint       uploadNoteDateLength;
        internal uint       uploadNoteTitleLength;
        internal uint       uploadNoteBodyLength;
        internal long       uploadNoteLength;
        internal byte[]     uploadNoteId;

        internal uint       patientGetIdStatus;                     // get patient id status for different failOvers
        internal uint       patientSetIdStatus;                     // set patient id status for different failOvers
        internal DateTime   patientGetIdTimeStamp;
        internal DateTime   patientSetIdTimeStamp;

        internal uint       patientGetInfoStatus;                   // get patient info status for different failOvers
        internal uint       patientSetInfoStatus;                   // set patient info status for different failOvers
        internal DateTime   patientGetInfoTimeStamp;
        internal DateTime   patientSetInfoTimeStamp;

        internal GetPatientInfo     getPatientInfo;                 // used for request to the server for getting patient info
        internal SetPatientInfo     setPatientInfo;                 // used for request to the server for setting patient info
        internal SetPatientId       setPatientId;                   // used for request to the server for setting patient id

        internal AdditionalFileUpload additionalFileUpload;
        internal uint               additionalFileUploadStatus;
        internal DateTime           additionalFileUploadTimeStamp;  // used for delay between get lock status and get lock

        internal uint snapshotUploadStatus;
        internal uint highResEcgUploadStatus;

		internal TCPClientConnection () 
		{
            uploadDataEnabled       = true;
            packetlength			= 0;
            deviceType              = 0;

            historicalDataTimeStamp = DateTime.Now;
            lastUploadTimeStamp     = DateTime.Now;
            dataUploadBufferLock    = new object();
			validHistoricalDataLength	= 0;
			historicalDataBuffer		= new byte[7680];
            
            lockAcquired                = false;
			lastUploadedDsn             = 0;
            lastWaveformDsn             = 0;
            dsnAcquired                 = false;
            historicalPacketCounter     = 0;
            historicalDataStatus	    = H_STATUS_IDLE;
			
			totalStatusPackets			= 0;
			totalWavePackets			= 0;
			historicalStatusObjects		= new List<HistoricalDataObject> ();
			historicalWaveformObjects   = new List<HistoricalDataObject> ();
			historicalOtherObjects		= new List<HistoricalDataObject>();

			validLiveDataLength			= 0;
			liveDataBuffer				= new byte[7680];
            livePacketCounter           = 0;
            liveDataObjects             = new List<HistoricalDataObject>();

            trendDataTimeStamp          = DateTime.Now;
            trendDataFromServerStatus   = G_TREND_STATUS_IDLE;

            uploadImageAvailable        = false;
            uploadImageData             = null;
            uploadImageStatus           = S_IMAGE_STATUS_IDLE;
            uploadImageOffset           = 0;
            uploadImageTimeStamp        = DateTime.Now;
            uploadImageLength           = 0;
            uploadImageId               = null;

            uploadNoteAvailable         = false;
            uploadNoteData              = null;
            uploadNoteStatus            = S_NOTE_STATUS_IDLE;
            uploadNoteTimeStamp         = DateTime.Now;
            uploadNoteDateLength        = 0;
            uploadNoteTitleLength       = 0;
            uploadNoteBodyLength        = 0;
            uploadNoteLength            = 0;
            uploadNoteId                = null;

            patientGetIdStatus          = G_ID_STATUS_NO_PATIENT_ID;
            patientSetIdStatus          = S_ID_STATUS_NOT_READY;
            patientGetIdTimeStamp       = DateTime.Now;
            patientSetIdTimeStamp       = DateTime.Now;

            patientGetInfoStatus        = G_INFO_STATUS_NOT_READY;
            patientSetInfoStatus        = S_INFO_STATUS_NOT_READY;
            patientGetInfoTimeStamp     = DateTime.Now;
            patientSetInfoTimeStamp     = DateTime.Now;

            getPatientInfo              = new GetPatientInfo();
            setPatientInfo              = new SetPatientInfo();
            setPatientId                = new SetPatientId();

            additionalFileUpload        = new AdditionalFileUpload();
            additionalFileUploadStatus  = S_ADDITIONAL_FILE_UPLOAD_STATUS_IDLE;
        }

        internal void UpdateLiveDataCount()
        {
            lock (dataUploadBufferLock)
            {
                if (livePacketCounter > 0)
                {
                    HistoricalDataObject historicalDataObject = liveDataObjects[0];
                    liveDataBuffer = historicalDataObject.historicalData;

                    for (int i = 1; i < livePacketCounter; i++)
                    {
                        historicalDataObject = liveDataObjects[i];
                        liveDataBuffer = Helper.ConcatenateByteArrays(liveDataBuffer, historicalDataObject.historicalData);
                    }
                }
            }
        }
    }

    class SetPatientId
    {
        internal string patientId;
        internal string newPatientId;
    }

    class GetPatientInfo
    {
        internal byte     fileStatus;
        internal DateTime timeStamp;
        internal string   firstName;
        internal string   middleName;
        internal string   lastName;
        internal char     gender;
    }

    class SetPatientInfo
    {
        internal string firstName;
        internal bool   firstNameModified;
        internal string middleName;
        internal bool   middleNameModified;
        internal string lastName;
        internal bool   lastNameModified;
        internal char   gender;
        internal bool   genderModified;
    }
	
	class TrendPoint
    {
        internal double value;
        internal double secondValue;
		internal byte   isValid;
		internal byte	hasContinueLine;
		internal byte	hasSnapshotLine;
        internal byte   hasSecondValue;

        internal TrendPoint(double valueIn, double secondValueIn, byte hasContinueLineIn, byte hasSnapshotLineIn, byte hasSecondIn, byte isValidIn)
        {
            value           = valueIn;
            secondValue     = secondValueIn;
            isValid         = isValidIn;
            hasSecondValue  = hasSecondIn;
			hasContinueLine = hasContinueLineIn;
			hasSnapshotLine = hasSnapshotLineIn;
        }

        internal TrendPoint(TrendPoint toCopy)
        {
            value          = toCopy.value;
            secondValue    = toCopy.secondValue;
            isValid        = toCopy.isValid;
            hasSecondValue = toCopy.hasSecondValue;
			hasContinueLine = toCopy.hasContinueLine;
			hasSnapshotLine = toCopy.hasSnapshotLine;
        }

        internal TrendPoint()
        {
            value           = 0.0;
            secondValue     = 0.0;
            isValid         = 0;
            hasSecondValue  = 0;
			hasContinueLine = 0;
			hasSnapshotLine = 0;
        }
    }
}
