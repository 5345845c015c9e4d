<%@ Control Language="C#" AutoEventWireup="false" Inherits="Mimetia.Web.Inc.AdImages" %>
<div id="AdImagesBox"></div>
<script type="text/javascript">
(function()
{
	if(pics == "") return;
	var p = pics.split("|"), l = links.split("|"), t = texts.split("|"), i = 0;
	var box = document.getElementById("AdImagesBox");
	function show()
	{
		var href = "<%=Mimetia.Core.Public.AppPath%>/News/" + l[i];
		box.innerHTML = "<a href='" + href + "'><img src='" + p[i] + "' width='300' height='200'></a><br><a href='" + href + "'></a>";
		box.getElementsByTagName("a")[1].appendChild(document.createTextNode(t[i]));
		i = (i + 1) % p.length;
	}
	show();
	if(p.length > 1) setInterval(show, 4000);
})();
</script>
