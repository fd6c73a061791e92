using PrideTia.Framing;
using PrideTia.Protobufs;
using Google.Protobuf;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace AlvaZo {
	static class Helper {
		//Regular expression used to check for valid email address
		internal static Regex emailRegex = new Regex("^([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}" +
			"\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\\]?)$",
			RegexOptions.Singleline | RegexOptions.CultureInvariant);

		//Global string constants
		internal const string STRING_SAVE_TOKEN = "&&";

		//Conversion factors
		internal const float INCH_CENTIMETER_CONVERSION = 2.54f;
		internal const float POUND_KILOGRAM_CONVERSION = 2.2046225f;

		//Take random sequence of values embedded within string --> to avoid adjacency, this must be random
		internal static string RandomString(int size) {
			StringBuilder builder = new StringBuilder();
			char letter;
			for(int a = 1; a < size + 1; a++) {
				letter = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * Program.globalRandom.NextDouble() + 65)));
				builder.Append(letter);
			}
			return builder.ToString();
		}
				
		//Concatenate two byte arrays
		internal static byte[] ConcatenateByteArrays(byte[] array1, byte[] array2) {
			byte[] returnedArray = new byte[array1.Length + array2.Length];

			Buffer.BlockCopy(array1, 0, returnedArray, 0, array1.Length);
			Buffer.BlockCopy(array2, 0, returnedArray, array1.Length, array2.Length);

			return returnedArray;
		}

		//Interpolate between two values
		internal static float InterpolateValue(float x1, float x2, float xx, float y1, float y2) {			
			float yy = 0f;
			yy = (((y1 - y2) / (x1 - x2)) * (xx - x1)) + y1;

			return yy;
		}

		//Writing Methods

		//Ensure that a circle buffer of a given size has room for the number of points inside
		internal static bool CircleBufferHasPoints(int r, int w, int points, int circleBufferSize) {
			if(r < w) {
				if(!(w - r < points)) {
					return true;
				}
				return false;
			}
			if(r > w) {
				w = w + circleBufferSize;

				if(!(w - r < points)) {
					return true;
				}
				return false;
			}
			return false;
		}

		//This method is used to append a new line to the file
		internal static void AddLineToFile(string path, string lineToAdd) {
			try {
				File.AppendAllText(path, (lineToAdd + Environment.NewLine));
			} catch {
				Log.WriteErrorLogEntry("Failed to append to file: " + path);
			}
		}

		//This method is used to delete a line from the log file
		internal static void DeleteLineFromFile(string path, string lineToDelete) {
			List<string> linesInLog = new List<string>();
			try {
				if(File.Exists(path)) {
					string[] linesArray = File.ReadAllLines(path);
					for(int a = 0; a < linesArray.Length; a++) {
						if(string.Compare(linesArray[a], lineToDelete) != 0) {
							linesInLog.Add(linesArray[a]);
						}
					}
				}
				File.WriteAllLines(path, linesInLog);
			} catch {
				Log.WriteErrorLogEntry("Failed to delete line from file: " + path);
			}
		}

		//This method is used to determine if a line already exists in the log file
		internal static bool IsLineInFile(string path, string lineToFind) {
			try {
				if(File.Exists(path)) {
					string[] linesArray = File.ReadAllLines(path);
					for(int a = 0; a < linesArray.Length; a++) {
						if(string.Compare(linesArray[a], lineToFind) == 0) {
							return true;
						}
					}
				}
				return false;
			} catch {
				return false;
			}
		}

		//Conversion of byte array into float
		internal static float ByteArrayToFloat(byte[] byteArray) {
			try {
				UInt32 value = byteArray[0];
				value <<= 8;
				value |= byteArray[1];
				value <<= 8;
				value |= byteArray[2];
				value <<= 8;
				value |= byteArray[3];

				float float1 = (float) value;
				float1 /= 1000000f;

				return float1;
			} catch {
				return (0f);
			}
		}

		//Conversion of byte array into uint
		internal static uint ByteArrayToUint(byte[] byteArray) {
			try {
				UInt32 value = byteArray[0];
				value <<= 8;
				value |= byteArray[1];
				value <<= 8;
				value |= byteArray[2];
				value <<= 8;
				value |= byteArray[3];

				return value;
			} catch {
				return (0);
			}
		}

		//Conversion of uint into byte array
		internal static byte[] UintToByteArray(uint value) {
			byte[] returned = new byte[4];

			returned[0] = (byte) ((value >> 24) & 0xFF);
			returned[1] = (byte) ((value >> 16) & 0xFF);
			returned[2] = (byte) ((value >> 8) & 0xFF);
			returned[3] = (byte) (value & 0xFF);

			return returned;
		}

		//Conversion of uint into byte array
		internal static byte[] UintToByteArrayLittleEndian(uint value) {
			byte[] returned = new byte[4];

			returned[3] = (byte) ((value >> 24) & 0xFF);
			returned[2] = (byte) ((value >> 16) & 0xFF);
			returned[1] = (byte) ((value >> 8) & 0xFF);
			returned[0] = (byte) (value & 0xFF);

			return returned;
		}

		//Determine whether an entire byte array is alphanumeric or not
		internal static bool IsByteArrayAlphanumericASCII(byte[] bufferIn, int offset, int length) {
			if(bufferIn == null) {
				return false;
			}
			for(int a = offset; a < length; a++) {
				if((bufferIn[a] < 0x30 || bufferIn[a] > 0x39) && (bufferIn[a] < 0x41 || bufferIn[a] > 0x5A) && (bufferIn[a] < 0x61 || bufferIn[a] > 0x7A)) {
					return false;
				}
			}
			return true;
		}

		//Check whether uint array composed entirely of zeros
		public static bool IsArrayZeros(uint[] array) {
			for(int a = 0; a < array.Length; a++) {
				if(array[a] != 0) {
					return false;
				}
			}
			return true;
		}

		//General conversion for z28 return value
		internal static float ConvertTemperature(float valueIn, bool toFahrenheit) {
			double returnedValue = (double) valueIn;

			if(toFahrenheit) {
				returnedValue = ((returnedValue * 1.8) + 32);
			} else {
				returnedValue = ((returnedValue - 32) * 5 / 9);
			}
			return (float) Math.Round(returnedValue, 1);
		}

		//Convert temperature from WVSM
		internal static float ConvertWvsmTempToActualTemp(int value) {
			float tempAsFloat = (float) value;
			tempAsFloat /= 10f;
			tempAsFloat += 85f;
			if(GlobalSettings.settings.metricMode) {
				tempAsFloat = ConvertTemperature(tempAsFloat, false);
			}
			return tempAsFloat;
		}

		//Return bit value
		internal static byte GetBitValue(byte dataByte, byte bitIn) {
			return ((byte) ((dataByte >> bitIn) & 1));
		}

		//Convert between inches and centimeters
		internal static uint ConvertInchesAndCentimeters(uint initialHeight, bool toCentimeters) {
			if(toCentimeters) {
				return ((uint) ((float) initialHeight * INCH_CENTIMETER_CONVERSION));
			}
			return ((uint) ((float) initialHeight / INCH_CENTIMETER_CONVERSION));
		}

		//Convert between pounds and kilograms
		internal static uint ConvertPoundsAndKilograms(uint initialWeight, bool toKilograms) {
			if(toKilograms) {
				return ((uint) ((float) initialWeight / POUND_KILOGRAM_CONVERSION));
			}
			return ((uint) ((float) initialWeight * POUND_KILOGRAM_CONVERSION));
		}

		//Unix timestamp (from 1970)
		internal static int GetUnixTime() {
			return ((int) DateTime.UtcNow.Subtract(Helper.GetUnixStartTime()).TotalSeconds);
		}

		//Unix timestamp (from 1970) --> most granular units possible
		internal static long GetUnixTimeMilliseconds() {
			return ((long) DateTime.UtcNow.Subtract(Helper.GetUnixStartTime()).TotalMilliseconds);
		}

		//Unix timestamp (from 1970) --> from time provided
		internal static long GetUnixTimeForTime(DateTime timeIn) {
			return ((int) timeIn.ToUniversalTime().Subtract(Helper.GetUnixStartTime()).TotalSeconds);
		}

		//Unix epoch start time
		internal static DateTime GetUnixStartTime() {
			return new DateTime(1970, 1, 1);
		}

		//Convert IPString to int equivalent
		internal static int IpStringToInt(string ipAddressIn) {
			try {
				IPAddress ipAddress = IPAddress.Parse(ipAddressIn);
				byte[] ipBytes = ipAddress.GetAddressBytes();
				uint x = ((uint) ipBytes[0]) << 24;
				x += ((uint) ipBytes[1]) << 16;
				x += ((uint) ipBytes[2]) << 8;
				x += ((uint) ipBytes[3]);

				return ((int) x);
			} catch {
				return 0;
			}
		}

		//Return header for a given command
		internal static Header CreateCommandHeader(bool isCommon, bool isWriteRequest, int resource, string runId, int time) {			
			ulong nonce = GetNonce();
			Header header = new Header {
				Common = isCommon,
				Type = isWriteRequest ? Header.Types.Type.Write : Header.Types.Type.Read,
				Resource = resource,
				RunId = runId,
				Time = time,
				Nonce = nonce,
				Status = Program.globalRandom.Next(),
			};
			return header;
		}

		//Return header for a given command
		internal static Header CreateCommandHeader(bool isWriteRequest, int resource, int subResource, string runId, int time) {
			ulong nonce = GetNonce();
			Header header = new Header {
				Common = false,
				Type = isWriteRequest ? Header.Types.Type.Write : Header.Types.Type.Read,
				Resource = resource,
				SubResource = subResource,
				RunId = runId,
				Time = time,
				Nonce = nonce,
				Status = Program.globalRandom.Next(),
			};
			return header;
		}

		//Return header for a given response
		internal static Header CreateResponseHeader(bool isWriteResponse, int resource, int subResource, string runId, int time) {
			ulong nonce = GetNonce();
			Header header = new Header {
				Common = false,
				Type = isWriteResponse ? Header.Types.Type.WriteResponse : Header.Types.Type.ReadResponse,
				Resource = resource,
				SubResource = subResource,
				RunId = runId,
				Time = time,
				Nonce = nonce,
				Status = Program.globalRandom.Next(),
			};
			return header;
		}

		//Return nonce
		internal static ulong GetNonce() {
			byte[] iv = Encryption.GenerateIV(8);
			ulong nonce = (ulong)iv[0] | (ulong)iv[1] << 8 | (ulong)iv[2] << 16 | (ulong)iv[3] << 24 | (ulong)iv[4] << 32 | (ulong)iv[5] << 40 | (ulong)iv[6] << 48 | (ulong)iv[7] << 56;

			return nonce;
		}

		//Return length value of < 5 seconds indicates that timestamp is valid
		internal static bool IsPacketTimeInvalid(long timeIn) {
			long differenceValue = Helper.GetUnixTime() - timeIn;
			if(differenceValue < 0 || differenceValue > 5) {
				return true;
			}
			return false;
		}
		
		//Return length value of < 8 seconds indicates that timestamp is valid
		internal static bool IsPacketTimeInvalidExt(long timeIn) {
			long differenceValue = Helper.GetUnixTime() - timeIn;
			if(differenceValue < 0 || differenceValue > 8) {
				return true;
			}
			return false;
		}

		//Return frame with header properties and new message as payload of frame wrapped with empty wrapper
		internal static Frame RewrapUsingEmptyWrapper(Frame frameIn, DeviceMessage messageIn) {
			try {
				Frame templateWithOdeData = new FrameBuilder(messageIn.ToByteArray(), new EmptyWrapper()).
					WithDeviceTypeValue(frameIn.Header.DeviceTypeValue).
					WithFrameDirection(frameIn.Header.FrameDirection).
					WithPinEnabled(frameIn.Header.PinEnabled).
					WithHardwareId(frameIn.Header.HardwareId).
					Build();

				return templateWithOdeData;
			} catch {
				return null;
			}
		}
	}
}
