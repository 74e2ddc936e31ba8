src/bin/App_global.asax.dll: src/*.cs
	mcs -t:library -r:System.Web,System.Data,Mono.Data.Sqlite -out:$@ $^
