// Stand-in for iBATIS.NET's DomSqlMapBuilder: reads a sqlMapConfig file and the sqlMaps that it lists.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace IBatisNet.DataMapper.Configuration
{
    public class DomSqlMapBuilder
    {
        public ISqlMapper Configure(string settingFile)
        {
            XmlDocument config = Load(settingFile);
            Dictionary<string, string> statements = new Dictionary<string, string>();
            foreach (XmlElement sqlMap in config.SelectNodes("//sqlMaps/sqlMap"))
            {
                // Only each statement's id and raw InnerText are kept; iBATIS.NET also reads the
                // statement's attributes and evaluates dynamic tags, which here flatten into plain
                // text.
                foreach (XmlElement statement in Load(sqlMap.GetAttribute("resource")).SelectNodes("//statements/*"))
                    statements.Add(statement.GetAttribute("id"), statement.InnerText);
            }
            XmlElement dataSource = (XmlElement)config.SelectSingleNode("//database/dataSource");
            return new SqlMapper(dataSource.GetAttribute("connectionString"), statements);
        }

        private XmlDocument Load(string file)
        {
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(AppContext.BaseDirectory, file));
            return document;
        }
    }
}
