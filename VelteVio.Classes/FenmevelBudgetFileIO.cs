/*
 * Reads and writes a budget as an XML file. LoadBudgetFromFile walks the file node by node and
 * remembers the last element name and the most recently created category, account, detail and
 * fringe, so each text value lands on the object opened last. Each new object gets its parent
 * through its constructor. SaveBudgetToFile and SaveTempFile both call SaveXMLFull, which writes
 * the topsheet, its categories, accounts, details and account fringes in the nested order the
 * loader expects, with SaveRange and SaveReview writing the range and review fields at every
 * level. A saved budget loads again only while element names on both sides match exactly.
 */
using System;
using System.Xml;
using VelteVio.Risk;

namespace VelteVio.Classes{
    /// <summary>
    /// This class is a custom class designed to store and retrieve data stored in xml files.
    /// </summary>
    public class FenmevelBudgetFileIO{
        #region Methods (0) 

        // No Methods 

        #endregion Methods 

        #region Static Methods (8) 

        public static FenmevelBudget LoadBudgetFromFile(string aFullPath)
        {
            // Holds the name of the last element start read. End elements do not reset it, so each
            // text node is dispatched on the leaf element that encloses it.
            string strElementName = "";
            FenmevelBudget myBudget =new FenmevelBudget();
            // Starts as a plain FenmevelGroup, which the text branch treats as the sign that no
            // category or account has been opened yet.
            FenmevelGroup group = new FenmevelGroup();
            // Only a placeholder until a topsheet or workspace element points it at one of the
            // budget's own sheets.
            FenmevelGroup topsheet = new FenmevelGroup();
            FenmevelGroup aCategory = new FenmevelGroup();
            FenmevelGroup aAccount = new FenmevelGroup();
            // Both stay null until the first det or fringename element creates one.
            FenmevelDetail aDetail = null;
            FenmevelFringe aFringe = null;

            XmlTextReader textReader =null;

            try
            {
                textReader  = new XmlTextReader (aFullPath);
               
                // With WhitespaceHandling.None, the indentation that SaveXMLFull writes produces
                // no whitespace nodes between the elements.
                textReader.WhitespaceHandling =WhitespaceHandling.None;
                // With no resolver, DTDs and external entities named in the file are not fetched.
                textReader.XmlResolver = null;

                try
                {
                     // Read until end of file
                     while(textReader.Read())
                     {
                        // Only element starts and text are handled. End elements, the declaration
                        // and comments, such as the header and name comments written on save, are
                        // skipped.
                        switch (textReader.NodeType)
                        {
                            case XmlNodeType.Element: // Beginning of element.
                                // get name;
                                strElementName= textReader.Name;
                             

                                // From here on, topsheet-level values go to the budget's Topsheet,
                                // and later categories become its children.
                                if (textReader.Name == "topsheet"){
                                    topsheet = myBudget.Topsheet;
                                }
                                else if(strElementName =="cat"){
                                    // The category's parent is whichever sheet was opened last. A
                                    // cat before any topsheet or workspace element has the
                                    // placeholder group as parent, so the category constructor's
                                    // cast throws and the load returns null.
                                    aCategory =new FenmevelCategory(topsheet);
                                    group =aCategory;
                                }
                                else if (strElementName == "act"){
                                    // An account belongs to the most recently created category and
                                    // becomes the target for the account fields that follow.
                                    aAccount =new FenmevelAccount(aCategory);
                                    group = aAccount;
                                }
                                else if (strElementName =="det") aDetail = new FenmevelDetail(aAccount);
                                else if (strElementName == "fringe"){
                                     
                                }
                                else if (textReader.Name == "workspace"){
                                    // Categories that follow attach to the budget's Workspace
                                    // instead of its Topsheet.
                                    topsheet = myBudget.Workspace;
                                }
                                break;
                            // An empty element such as <desc></desc> produces no text node, so the
                            // field keeps the value its new object started with.
                            case XmlNodeType.Text: // The text in each element.
								//load everything into the proper object from xml
								

                                if (strElementName =="name")group.Name = textReader.Value;
                                // While group is still the plain FenmevelGroup created at the start,
                                // only topsheet-level fields have been read, so their values go to
                                // topsheet. After the first cat or act element they go to that
                                // category or account instead.
                                if (strElementName == "goal" ){
                                    // The full type name is compared as a string. Every subclass,
                                    // such as FenmevelCategory or FenmevelAccount, reports its own
                                    // name and so takes the else path.
                                    System.Type aType = group.GetType();
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.goal = textReader.Value;
                                    else group.goal = textReader.Value;
                                }
                                // Read only while group is still the placeholder. Any total found
                                // after a cat or act element is ignored, and SaveXMLFull writes
                                // total only for the topsheet.
                                if (strElementName == "total"){
                                    System.Type aType = group.GetType();
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.Cost = Convert.ToDecimal(textReader.Value);
                                }
                                // Convert.ToBoolean accepts the "True" and "False" that
                                // bool.ToString() writes. Any other text throws, and the inner
                                // catch turns the whole load into null.
                                if (strElementName == "ismodified"){
                                    System.Type aType = group.GetType();
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.IsAdjusted = Convert.ToBoolean(textReader.Value);
                                    else group.IsAdjusted = Convert.ToBoolean(textReader.Value);
                                }

                                if (strElementName =="desc"){
                                    System.Type aType = group.GetType();
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.Desc = textReader.Value;
                                    else group.Desc =textReader.Value;
                                }
                                // Convert.ToInt32 throws on text such as "2.5" or "abc", and that
                                // failure makes the whole budget null. Unlike the detail numbers,
                                // it does not fall back to 0.
                                if (strElementName == "max"){
                                    System.Type aType = group.GetType();
                                if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                    topsheet.range.max =Convert.ToInt32( textReader.Value);
                                else group.range.max = Convert.ToInt32(textReader.Value);
                                }
                                if (strElementName =="min"){
                                    System.Type aType = group.GetType();
                                    
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.range.min =Convert.ToInt32(textReader.Value);
                                    else group.range.min =Convert.ToInt32(textReader.Value);
                                }
                                // The case of "dropdownRisk" must match SaveRange exactly, because
                                // these comparisons are case-sensitive.
                                if (strElementName =="dropdownRisk"){
                                    System.Type aType = group.GetType();
                                    
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.range.dropDownRisk =Convert.ToInt32(textReader.Value);
                                    else group.range.dropDownRisk =Convert.ToInt32(textReader.Value);
                                }

                                if (strElementName =="forceUse"){
                                    System.Type aType = group.GetType();
                                    
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.range.forceUse =Convert.ToBoolean(textReader.Value);
                                    else
                                        group.range.forceUse =Convert.ToBoolean(textReader.Value);
                                }
                                // The spelling "rangeCofidence" matches what SaveRange writes.
                                // Changing only one side would leave the value unread without any
                                // error.
                                if (strElementName =="rangeCofidence"){
                                    System.Type aType = group.GetType();
                                    
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.range.rangeConfidence =Convert.ToInt32(textReader.Value);
                                    else
                                        group.range.rangeConfidence =Convert.ToInt32(textReader.Value);
                                }
                                if (strElementName =="rangeCurve"){
                                    System.Type aType = group.GetType();
                                    
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.range.rangeCurve =Convert.ToInt32(textReader.Value);
                                    else
                                        group.range.rangeCurve =Convert.ToInt32(textReader.Value);
                                }
                                if (strElementName =="rangeComment"){
                                    System.Type aType = group.GetType();

                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.range.comment =textReader.Value;
                                    else group.range.comment =textReader.Value;
                                }




                               
                                // Review fields follow the same routing as the range fields: they
                                // go to the topsheet until the first cat, then to the current
                                // category or account.
                                if (strElementName =="reviewGoal"){
                                    System.Type aType = group.GetType();
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.GroupReview.Goal =textReader.Value;
                                    else
                                        group.GroupReview.Goal =textReader.Value;
                                }
                                if (strElementName =="reviewName"){
                                    System.Type aType = group.GetType();
                                    
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.GroupReview.Reviewer =textReader.Value;
                                    else
                                        group.GroupReview.Reviewer =textReader.Value;
                                }
                                if (strElementName =="reviewRisk"){
                                    System.Type aType = group.GetType();
                                    
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.GroupReview.Risk =Convert.ToInt32(textReader.Value);
                                    else
                                        group.GroupReview.Risk =Convert.ToInt32(textReader.Value);
                                }
                                if (strElementName =="reviewStatus"){
                                    System.Type aType = group.GetType();
                                    
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.GroupReview.Status =Convert.ToInt32(textReader.Value);
                                    else
                                        group.GroupReview.Status =Convert.ToInt32(textReader.Value);
                                }
    
                                // Total here is text, stored unconverted, unlike the numeric
                                // reviewRisk and reviewStatus.
                                if (strElementName =="reviewTotal"){
                                    System.Type aType = group.GetType();
                                    
                                    if (aType.ToString()== "VelteVio.Classes.FenmevelGroup")
                                        topsheet.GroupReview.Total =textReader.Value;
                                    else
                                        group.GroupReview.Total =
                                            textReader.Value;
                                }


                                // The fringe belongs to the current group. For files written by
                                // SaveXMLFull, that is the account whose act element encloses the
                                // fringe.
                                if (strElementName =="fringename") 
                                    aFringe = new FenmevelFringe(group,textReader.Value);
                                // Sets the rate on the fringe created last. If a fringerate came
                                // before any fringename, aFringe would be null and the load would
                                // end with a null budget.
                                if (strElementName == "fringerate") 
                                    aFringe.Rate = textReader.Value;
                                // Detail fields go to the FenmevelDetail most recently created by a
                                // "det" element.
                                if (strElementName =="detail") aDetail.Desc = textReader.Value;

                                // The s-prefixed detail fields are kept as raw text. The
                                // d-prefixed ones are parsed as decimals.
                                if (strElementName =="sR"){
                                    aDetail.sRate =textReader.Value;
                                }
                                if (strElementName=="dR"){
                                    // Text that is not a number gives 0 here instead of failing
                                    // the load. For example, "abc" sets dRate to 0.
                                    try{
                                        aDetail.dRate = Convert.ToDecimal(textReader.Value);
                                    }catch {aDetail.dRate = new decimal(0);}
                                }
                                if (strElementName =="ratelabel"){
                                    aDetail.label=textReader.Value;
                                }

                                if (strElementName == "sX" ){
                                    aDetail.sX = textReader.Value;
                                }
                                if (strElementName =="dX"){
                                    try{
                                        aDetail.dX=Convert.ToDecimal(textReader.Value);
                                    }catch {aDetail.dX = new decimal(0);}
                                }

                                if (strElementName=="sQ"){
                                    aDetail.sQ = textReader.Value;
                                }
                                if (strElementName =="dQ"){
                                    try{
                                        aDetail.dQ=Convert.ToDecimal(textReader.Value);
                                    }catch {aDetail.dQ = new decimal(0);}
                                }


                                // Budget-level name and description. The root-level name that
                                // SaveXMLFull writes is read through the "name" branch above, onto
                                // the placeholder group rather than the budget.
                                if (strElementName=="budget")  myBudget.Name=textReader.Value;
                                if (strElementName =="description")  myBudget.Desc=textReader.Value;
                                break;
                        }
                     }
                     // need to do this in case there is a semicolon in filename
                     string fileName = RemoveSemiColon(aFullPath);
                     // Runs only once the whole file has been read, so the name always ends up as
                     // the path returned by RemoveSemiColon, even when a budget element set one.
                     myBudget.Name =fileName;
                }
                catch{
                    // Any exception during reading, such as a failed conversion, a bad parent cast
                    // or a null detail or fringe, discards the partly built budget.
                    myBudget=null;
                }
                finally{
                    // The reader is closed whether reading succeeded or failed.
                    if (textReader != null) textReader.Close();
                }
            }catch{
                // Failures while setting up the reader, outside the read loop, also give null.
                myBudget=null;
            }
            
            // Callers must expect null on any failure. No exception leaves this method.
            return myBudget;
        }
        /// <summary>
        /// Splits at the first semicolon and keeps the text before it plus the extension segment
        /// after it. For example, "C:\d\b;v2.bud" gives "C:\d\b.bud" and "x;a.b.c" gives "x.b".
        /// </summary>
        static string RemoveSemiColon (string filename){
            string temp =filename;
            // An empty path is returned unchanged.
            if (temp =="") return filename;
            string [] arrTemp ;
            char [] cSeparator ={';'};
            arrTemp = temp.Split(cSeparator);

            try{
                // With no semicolon, arrTemp has one entry, so reading arrTemp[1] throws. The
                // catch leaves temp as the whole path.
                temp =arrTemp[0];
                string strSuffix = arrTemp[1];
                char [] bSeparator ={'.'};
                arrTemp = strSuffix.Split(bSeparator);
                // With no dot after the semicolon, GetValue(1) throws and only the part before the
                // semicolon is kept. For example, "C:\d\b;v2" gives "C:\d\b".
                strSuffix = arrTemp.GetValue(1).ToString();
                temp= temp + "." + strSuffix;
            }catch{}
            
            return temp;
       }
        public static void SaveBudgetToFile(FenmevelBudget aBudget)
        {
            // A null budget writes nothing.
            if (aBudget == null) return;
            // The writer is created before the try, so a failure to create the file reaches the
            // caller directly. A null encoding makes the writer use UTF-8.
            XmlTextWriter writer = new XmlTextWriter (aBudget.FullPath, null);
            try
            {
                writer.Formatting = Formatting.Indented;
                // WriteStartDocument writes the XML declaration before the header comments.
                writer.WriteStartDocument();
    
                // The header and name comments come before the root element, and the loader skips
                // comments.
                WriteHeaderCode(writer);
            
                writer.WriteComment(aBudget.Name);
            
                SaveXMLFull(aBudget,writer);
                writer.Flush();
            }
            catch
            {
                // The file is let go unfinished: the writer's Close would end the open elements
                // and leave part of the budget that reads as a whole one.
                writer.BaseStream.Close();
                // The exception is rethrown after the stream is closed, so the caller sees it and
                // the two list saves below are skipped.
                throw;
            }
            writer.Close();


            // These run only after the XML has been written and closed without error, and they
            // receive the same path as the budget file.
            aBudget.BudgetDefList.SaveToFile(aBudget.FullPath);
            aBudget.UserFringeList.SaveToFile(aBudget.FullPath);
        }
        /// <summary>
        /// Writes the whole budget tree as one root element. SaveBudgetToFile and SaveTempFile both
        /// use it, and it finishes the document itself.
        /// </summary>
        static void SaveXMLFull(FenmevelBudget aBudget, XmlTextWriter writer){

            writer.WriteStartElement("root");
            
                // The loader reads this name onto its placeholder group rather than onto the
                // budget, while the description goes to the budget's Desc.
                writer.WriteElementString("name", aBudget.Name);
                writer.WriteElementString("description",aBudget.Desc);



                // Only the topsheet is written here. The loader also accepts a workspace element,
                // but this method writes none.
                writer.WriteStartElement("topsheet");
               
                    writer.WriteElementString("goal",aBudget.Topsheet.goal);
                    writer.WriteElementString("desc",aBudget.Topsheet.Desc);
                    // The total is written with the current culture's decimal format, and
                    // Convert.ToDecimal on load parses with the current culture as well.
                    writer.WriteElementString("total", aBudget.Topsheet.Cost.ToString());
                    writer.WriteElementString("ismodified", aBudget.Topsheet.IsAdjusted.ToString());
                
                // The range and review fields come before the first cat, so the loader, still
                // holding the placeholder group, routes them to the topsheet.
                FenmevelRange currentRange=aBudget.Topsheet.range;
                SaveRange(currentRange,writer);
                FenmevelGroupReview currentReview = aBudget.Topsheet.GroupReview;
                SaveReview(currentReview,writer);

                    // Each item in listCat is cast to FenmevelCategory by the foreach.
                    foreach (FenmevelCategory aCat in aBudget.Topsheet.listCat){
                        writer.WriteStartElement("cat");
                            writer.WriteElementString("name", aCat.Name);
                            writer.WriteElementString("desc",aCat.Desc);
                            writer.WriteElementString("goal",aCat.goal);
                            // Categories and accounts get no total element. The loader would
                            // ignore one below topsheet level in any case.
                            writer.WriteElementString("ismodified", aCat.IsAdjusted.ToString());
                        currentRange=aCat.range;
                        SaveRange(currentRange,writer);
                        currentReview = aCat.GroupReview;
                        SaveReview(currentReview,writer);

                        // Accounts are nested inside their category, so the loader pairs each
                        // account with the category created just before it.
                        foreach (FenmevelAccount aAct in aCat.listAct){
                             
                             writer.WriteStartElement("act");
                                writer.WriteElementString("name", aAct.Name);
                                writer.WriteElementString("desc",aAct.Desc);
                                writer.WriteElementString("goal",aAct.goal);
                                 writer.WriteElementString("ismodified", aAct.IsAdjusted.ToString());
                            currentRange=aAct.range;
                            SaveRange(currentRange,writer);
                            currentReview = aAct.GroupReview;
                            SaveReview(currentReview,writer);

                             

                                // Details are nested inside their account, so the loader attaches
                                // each det to the account created last.
                                foreach (FenmevelDetail aDetail in aAct.ListDetail){
                                writer.WriteStartElement("det");
                                    writer.WriteElementString("detail",aDetail.Desc);
                                    writer.WriteElementString("sR",aDetail.sRate);
                                    writer.WriteElementString("dR",aDetail.dRate.ToString());
                                    writer.WriteElementString("ratelabel",aDetail.label);

                                    writer.WriteElementString("sX",aDetail.sX);

                                    writer.WriteElementString("dX",aDetail.dX.ToString());
                                    writer.WriteElementString("sQ",aDetail.sQ);
                                    writer.WriteElementString("dQ",aDetail.dQ.ToString());
                                    writer.WriteEndElement();
                                }

                                // Fringes are written after the details but still inside the
                                // account element. The loader reads a fringe name into a new
                                // FenmevelFringe for the current group.
                                foreach(FenmevelFringe aFringe in aAct.listFringe){
                                    writer.WriteStartElement("fringe");
                                    writer.WriteElementString("fringename",aFringe.Name);
                                    writer.WriteElementString("fringerate",aFringe.Rate);
                                    writer.WriteEndElement();
                                }    
                            // This closes act, then cat, then topsheet, then root. The order must
                            // mirror the start elements above.
                            writer.WriteEndElement();
                            } 
                            
                        writer.WriteEndElement();
                    }
                writer.WriteEndElement();
            writer.WriteEndElement();

            // WriteEndDocument also closes any elements that are still open.
            writer.WriteEndDocument();

        }
    
	
		/// <summary>
		/// Writes three fixed XML comments ahead of the root element. The loader ignores them, and
		/// SaveTempFile does not write them.
		/// </summary>
		public static void WriteHeaderCode(XmlTextWriter aWriter)	
		{
			aWriter.WriteComment(" This file  may not be modified without written permission from Sample Vendor Software except with Sample Vendor Software.");
			aWriter.WriteComment("This file  may not be redistributed without written permission from Sample Vendor Software.");

			aWriter.WriteComment(" All rights reserved Copyright 2003 - 2005 www.samplevendor.example.");
		}
		/// <summary>
		/// Writes the range fields as sibling elements inside whichever element is open. Their
		/// names must match the strings the loader tests.
		/// </summary>
		static void SaveRange(FenmevelRange r, XmlTextWriter writer){
                                    
            
            writer.WriteElementString("max", r.max.ToString());                       
            writer.WriteElementString("min", r.min.ToString());       
            writer.WriteElementString("dropdownRisk", r.dropDownRisk.ToString());       
            writer.WriteElementString("forceUse", r.forceUse.ToString());       
            writer.WriteElementString("rangeCofidence", r.rangeConfidence.ToString());       
            writer.WriteElementString("rangeCurve", r.rangeCurve.ToString());       
            writer.WriteElementString("rangeComment", r.comment);                       
		}
		/// <summary>
		/// Writes the review fields inside the open element. Goal, Reviewer and Total are written
		/// as text, and Risk and Status as numbers.
		/// </summary>
		static void SaveReview(FenmevelGroupReview GroupReview ,XmlTextWriter writer){
            writer.WriteElementString("reviewGoal", GroupReview.Goal);
            writer.WriteElementString("reviewName", GroupReview.Reviewer);                       
            writer.WriteElementString("reviewRisk", GroupReview.Risk.ToString());       
            writer.WriteElementString("reviewStatus", GroupReview.Status.ToString());       
            writer.WriteElementString("reviewTotal", GroupReview.Total);                       
        }   

        /// <summary>
        /// Writes the budget without the header comments to tempreport.xml in the fullpath folder.
        /// Any failure is swallowed; the file is let go unfinished, as in SaveBudgetToFile.
        /// </summary>
        public static void SaveTempFile(string fullpath, FenmevelBudget aBudget)
        {
            // save budget to xml;
            try{
                XmlTextWriter writer =null;
                // For example, a fullpath of "C:\rep" gives "C:\rep\tempreport.xml". An existing
                // file there is replaced.
                string tempPath = fullpath + "\\tempreport.xml";
                writer = new XmlTextWriter (tempPath, null);
                try{
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();          
                        // Unlike SaveBudgetToFile, no name comment is written and the definition
                        // and fringe lists are not saved.
                        SaveXMLFull(aBudget,writer);
                    writer.Flush();
                }catch{
                    writer.BaseStream.Close();
                    throw;
                }
                // The outer catch also swallows failures to create the file, so callers cannot
                // tell whether the temp file was written.
                writer.Close();

            }catch{}

        }
        #endregion Static Methods 
    }

                   
}
