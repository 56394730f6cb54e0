<?xml version="1.0" encoding="utf-8"?>
<!-- The sample shell package that the package server replacement serves: this manifest,
     content.xml and contents/ are packed into folio-v2.<version>.mpkg. -->
<package xmlns="http://schemas.microsoft.com/packaging/2010/07/nuspec.xsd">
  <metadata>
    <id>folio-v2</id>
    <version>1.0</version>
    <authors>Folio</authors>
    <description>Sample content: one section with a module of each type.</description>
  </metadata>
</package>
