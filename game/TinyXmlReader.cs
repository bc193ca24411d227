using System;
using System.Xml;
using System.Xml.Schema;
/// <summary>
/// 
/// TinyXmlReader
/// 
///  A TINY XML Reader that doesn't need any inherited classes and is super fast!
/// </summary>
public class TinyXmlReader
{
	private String xmlString = String.Empty; ///< Contains the current Xml file
	private int idx; ///< Iterator for the current position in xmlString
	public string tagName = String.Empty; ///< Contains the tag name
	public String content = String.Empty; ///< Contains the content between opening and closing
	public bool isOpeningTag; ///< Just a check if the current tag is a opening tag
	
	
	/// <summary>
	/// Standard Constructor
	///</summary>
	/// <param name="newXmlString">
	/// Pass the XML String
	/// </param>
	public TinyXmlReader(String newXmlString)
	{
		xmlString = newXmlString;	
	}
	
	/// <summary>
	/// Scans forward from _i and returns -1 when the character is absent or _i is past the end.
	/// </summary>
	private int IndexOf (char _c, int _i)
	{
		for (int i = _i; i < xmlString.Length; i++) 
		{
			if(xmlString[i] == _c)
				return i;
		}
		return -1;
	}
	
	/// <summary>
	/// Read this instance.
	/// </summary>
	public bool Read ()
	{
		// Once the end is reached idx stays -1, so every later call returns false.
		if(idx > -1)
			idx = xmlString.IndexOf("<", idx);
		
		if(idx == -1) 
			return false;
		
		idx++;
		
		int r = IndexOf ('>', idx);
		int s = IndexOf (' ', idx);
		
		// The tag name ends at the first space or '>', whichever comes first, so attributes are
		// dropped. For example, <item id="3"> gives "item".
		if(s == -1 || r < s) s = r;
		if(r == -1) return false;
		
		tagName = xmlString.Substring (idx, s - idx);
		idx = r;
		
		if(tagName.StartsWith("/"))
		{
			isOpeningTag = false;
			tagName = tagName.Remove(0, 1);
		}
		else
		{
			isOpeningTag = true;
		}
		
		if(isOpeningTag)
		{
			int closingStart = xmlString.IndexOf("<", idx);
			if(closingStart == -1) 
				return false;
			
			// Content is the text from '>' to the next '<', trimmed, so "<a> x </a>" gives "x". On
			// a closing tag, content keeps its previous value.
			content = xmlString.Substring(idx+1, closingStart - idx-1);
			content = content.Trim();
		}
		
		return true;
	}
	
	/// <summary>
	/// Read this instance until ending tag.
	/// Only working when it reads through the elements of an opening tag.
	/// </summary>
	public bool Read (string endingTag) 
	{
		bool _c = Read();
		
		// Returns false on the closing tag named endingTag, so a loop can stop at the end of that
		// element.
		if(tagName == endingTag && !isOpeningTag)
			_c = false;
		
		return _c;
	}
}
