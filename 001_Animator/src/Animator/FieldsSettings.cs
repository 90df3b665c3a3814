/*
 * Holds the names of fields to edit in a markup bank, grouped into video, audio, text and image
 * lists. The constructor fills default names from VideoTimeline resources. LoadFromFile can
 * replace those defaults from an XML file in which each element carries one name in an attribute.
 * The properties hand out the live lists, so changes made by callers or by a later load are seen
 * by everyone holding them.
 */
#region

using System.Collections.Generic;
using System.IO;
using System.Xml;
using VideoTimeline;

#endregion

namespace Animator
{
	/// <summary>
	/// Класс для настроек редактирования банка разметки
	/// </summary>
	public class FieldsSettings
	{
		#region Fields

		/// <summary>
		/// The video list starts empty; only LoadFromFile adds names to it.
		/// </summary>
		private List<string> _neededVideoFields = new List<string>();
		private List<string> _neededAudioFields = new List<string>();
		private List<string> _neededTextFields = new List<string>();
		private List<string> _neededImageFields = new List<string>();

		#endregion

		#region ctor

		/// <summary>
		/// Конструктор
		/// </summary>
		public FieldsSettings()
		{
			_neededTextFields.Clear();
			_neededTextFields.Add(VideoTimeline.Resource.GeoCodingDataTypeAddressName);
			_neededTextFields.Add(VideoTimeline.Resource.GeoCodingDataTypeAddressPartsStreetTypeName);
			_neededTextFields.Add(VideoTimeline.Resource.GeoCodingDataTypeAddressPartsStreetName);
			_neededTextFields.Add(VideoTimeline.Resource.GeoCodingDataTypeAddressPartsHouseTypeName);
			_neededTextFields.Add(VideoTimeline.Resource.GeoCodingDataTypeAddressPartsHouseName);
			_neededTextFields.Add(VideoTimeline.Resource.GeoCodingDataTypeAddressPartsSubHouseTypeName);
			_neededTextFields.Add(VideoTimeline.Resource.GeoCodingDataTypeAddressPartsSubHouseName);
			_neededTextFields.Add(VideoTimeline.Resource.GeoCodingDataTypeAddressPartsPlotTypeName);
			_neededTextFields.Add(VideoTimeline.Resource.GeoCodingDataTypeAddressPartsPlotName);
			for (int index = 1; index <= 20; index++)
				_neededTextFields.Add(string.Format(VideoTimeline.Resource.GeoCodingDataTypeAddressPartsStreetTypePrefixFormatName, index));
			for (int index = 1; index <= 20; index++)
				_neededTextFields.Add(string.Format(Resource.AnnotationValueFieldFormatName, index));

			_neededTextFields.Clear();
			// The list was cleared just above, so after construction the text list holds only
			// these two capture names.
			_neededTextFields.Add(VideoTimeline.Resource.VideoCaptureDeviceName);
			_neededTextFields.Add(VideoTimeline.Resource.VideoCaptureDirectionName);

			_neededImageFields.Clear();
			// The format is applied to each index from 1 to 20, giving 20 image names, one per
			// index.
			for (int index = 1; index <= 20; index++)
				_neededImageFields.Add(string.Format(VideoTimeline.Resource.ImagePartIndexFormatName, index));

			// The audio list gets a single default name and is not cleared first.
			_neededAudioFields.Add(VideoTimeline.Resource.AudioNameName);
		}

		#endregion

		#region public properties

		/// <summary>
		/// Список Имен полей для видео
		/// </summary>
		public List<string> VideoFields { get { return _neededVideoFields; } }
		/// <summary>
		/// Список имен полей для звуков
		/// </summary>
		public List<string> AudioFields { get { return _neededAudioFields; } }
		/// <summary>
		/// Список имен полей для текстов
		/// </summary>
		public List<string> TextFields { get { return _neededTextFields; } }
		/// <summary>
		/// Список имен полей для изображений
		/// </summary>
		public List<string> ImageFields { get { return _neededImageFields; } }

		#endregion

		#region LoadFromFile

		/// <summary>
		/// Загрузка настроек из файла
		/// </summary>
		/// <param name="fileName">путь к файлу с настройками</param>
		public void LoadFromFile(string fileName)
		{
			// When the file is missing, the current lists are left untouched, including the
			// constructor defaults.
			if (!File.Exists(fileName))
				return;

			// Comments and whitespace-only nodes are skipped, so the loop below sees only the
			// markup nodes.
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.IgnoreComments = true;
			settings.IgnoreWhitespace = true;
			settings.CloseInput = true;

			XmlReader reader = XmlReader.Create(fileName, settings);
			// Emptying these three lists lets the file replace them. The video list is not
			// cleared, so video names from the file are appended to whatever it already holds.
			_neededTextFields.Clear();
			_neededImageFields.Clear();
			_neededAudioFields.Clear();
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
						// Element names are compared ignoring case. An element that matches none
						// of the four names is passed over.
						if (string.Compare(reader.LocalName, Resource.TextValue, true) == 0)
						{
							// If the attribute is absent, the reader stays on the element, whose
							// Value is empty, so an empty name is added.
							reader.MoveToAttribute(Resource.ValueName);
							_neededTextFields.Add(reader.Value);
							// Returning to the element lets the next Read move past it, and
							// continue restarts the while loop rather than leaving the switch.
							reader.MoveToElement();
							continue;
						}

						if (string.Compare(reader.LocalName, Resource.ImageValue, true) == 0)
						{
							reader.MoveToAttribute(Resource.ValueName);
							_neededImageFields.Add(reader.Value);
							reader.MoveToElement();
							continue;
						}
						if (string.Compare(reader.LocalName, Resource.SoundValue, true) == 0)
						{
							reader.MoveToAttribute(Resource.ValueName);
							_neededAudioFields.Add(reader.Value);
							reader.MoveToElement();
							continue;
						}
						if (string.Compare(reader.LocalName, Resource.VideoValue, true) == 0)
						{
							reader.MoveToAttribute(Resource.ValueName);
							_neededVideoFields.Add(reader.Value);
							reader.MoveToElement();
							continue;
						}
						break;
					case XmlNodeType.EndElement:
						break;
				}
			}

			reader.Close();
		}

		#endregion
	}
}
